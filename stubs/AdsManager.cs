// Stand-in for the ad networks (Unity Ads, Heyzap, AdMob, StartApp), which are not rebuilt: each
// call prints the ad it would show.
using UnityEngine;

/// <summary>
/// Shows no ads: prints one line, "ad" and what it would show.
/// </summary>
public class AdsManager {

	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowInterstitial () {
		Show ("Interstitial");
	}

	public void ShowStartApp () {
		Show ("StartApp");
	}

	public void ShowHeyzapp () {
		Show ("Heyzap");
	}

	public void ShowUnityaddAndHeyzapp () {
		Show ("UnityAds+Heyzap");
	}

	public void ShowUnityaddAndAdmob () {
		Show ("UnityAds+AdMob");
	}

	void Show (string what) {
		Debug.Log ("ad " + what);
	}
}
