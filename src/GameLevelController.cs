using UnityEngine;

/// <summary>
/// Holds no behaviour; its Start and Update are empty.
/// </summary>
public class GameLevelController : MonoBehaviour {

	public GameLevelController() { }

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
