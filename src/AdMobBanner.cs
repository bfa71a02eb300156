using UnityEngine;

public class AdMobBanner : MonoBehaviour {

	public AdMobBanner() { }

	public void ShowBanner()
	{
		GoogleMobileAd.ShowBanner();
	}

}
