// Stand-in for the AdMob Android plugin (an ad service, not rebuilt): a requested interstitial is loaded,
// shown once (printed) and gone.
using UnityEngine;

public static class AdMobAndroid
{
	static string loaded;

	public static void requestInterstital(string adUnitId)
	{
		loaded = adUnitId;
		Debug.Log("AdMob interstitial loaded: " + adUnitId);
	}

	public static bool isInterstitalReady() { return loaded != null; }

	public static void displayInterstital()
	{
		Debug.Log("AdMob interstitial shown: " + loaded);
		loaded = null;
	}
}
