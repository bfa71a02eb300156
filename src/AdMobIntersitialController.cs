/*
 * Wraps GoogleMobileAd interstitial calls behind a static Current instance set in Awake, which
 * initializes the plugin if it is not yet inited.
 */
using UnityEngine;

public class AdMobIntersitialController : MonoBehaviour {

	public static AdMobIntersitialController Current;
	public AdMobIntersitialController() { }

	void Awake()
	{
		Current = this;
		if(!GoogleMobileAd.IsInited) {
			GoogleMobileAd.Init();
		}
	}

	public void StartAds()
	{
		// Starts an interstitial about half the time.
		if(Random.value < 0.5f)
		{
			GoogleMobileAd.StartInterstitialAd();
		}
	}

	public void ShowAds()
	{
		GoogleMobileAd.ShowInterstitialAd();
	}

	public void LoadAds()
	{
		GoogleMobileAd.LoadInterstitialAd();
	}

}
