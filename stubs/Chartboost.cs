// Stand-in for the Chartboost ads SDK (an ad service, not rebuilt): keeps the app id and secret, caches one
// interstitial and prints what it is asked to show.
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class CBSettings
	{
		internal static string appId, appSecret;
		public static void SetIOSAppId(string id) { appId = id; }
		public static void SetIOSAppSecret(string secret) { appSecret = secret; }
	}

	public class Chartboost
	{
		public static readonly Chartboost instance = new Chartboost();
		static CBLocation? cached;

		public void startChartboostWithDynamicIDs() { Debug.Log("Chartboost started: " + CBSettings.appId + " / " + CBSettings.appSecret); }

		public static void cacheInterstitial(CBLocation location)
		{
			cached = location;
			Debug.Log("Chartboost interstitial cached: " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log(cached == location ? "Chartboost interstitial shown: " + location : "Chartboost: no interstitial cached");
		}
	}
}
