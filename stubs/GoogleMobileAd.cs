// Plain stand-in for the AdMob ad plugin: there is no ad network here, so each call prints what it did.
using System;

public static class GoogleMobileAd {
	public static bool IsInited;

	public static void Init() { IsInited = true; Console.WriteLine("ads: init"); }
	public static void LoadInterstitialAd() { Console.WriteLine("ads: interstitial loaded"); }
	public static void StartInterstitialAd() { Console.WriteLine("ads: interstitial started"); }
	public static void ShowInterstitialAd() { Console.WriteLine("ads: interstitial shown"); }
	public static void ShowBanner() { Console.WriteLine("ads: banner shown"); }
}
