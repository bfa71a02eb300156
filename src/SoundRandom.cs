/*
 * Each PlayTheSound call plays one random clip from Clips on this object's AudioSource, so Clips
 * must hold at least one clip.
 */
using UnityEngine;

public class SoundRandom : MonoBehaviour {

	private AudioSource	TheAudioPlayer;
	public AudioClip[] Clips;
	private AudioClip ClipToPlay;

	// Use this for initialization
	void Start () {
		TheAudioPlayer = gameObject.GetComponent<AudioSource>();
	}
	
	public void PlayTheSound () {
		// The integer Range excludes its maximum, so every index is valid.
		int clipnumber = Random.Range(0, Clips.Length);
		ClipToPlay = Clips[clipnumber];
		TheAudioPlayer.clip = ClipToPlay;
		TheAudioPlayer.Play ();
	}
}
