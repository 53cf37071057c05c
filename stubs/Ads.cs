// Stand-ins for the ad services that src/ calls: Unity Ads, Chartboost and the AdMob component. No ad
// is fetched or shown; each call that would show one prints a line.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool IsReady () {
			return true;
		}

		public static void Show () {
			Console.WriteLine ("Advertisement.Show");
		}
	}
}

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	/// <summary>Nothing is ever cached, so no interstitial is ready.</summary>
	public static class Chartboost {
		public static bool hasInterstitial (CBLocation location) {
			return false;
		}

		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost.showInterstitial");
		}

		public static void cacheInterstitial (CBLocation location) {
		}
	}
}

/// <summary>The AdMob component that GameStat finds on the object tagged "Admob".</summary>
public class AdmobAds : UnityEngine.MonoBehaviour {
	public void ShowInterstitial () {
		Console.WriteLine ("AdmobAds.ShowInterstitial");
	}
}
