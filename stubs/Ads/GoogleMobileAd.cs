// Stand-in for the AdMob plugin's static facade (GoogleMobileAd): it records what was asked and shows nothing.
public static class GoogleMobileAd {
	public static bool IsInited { get; private set; }
	// How many interstitials were asked for.
	public static int InterstitialRequests { get; private set; }

	public static void Init () {
		IsInited = true;
	}

	public static void StartInterstitialAd () {
		InterstitialRequests++;
	}
}
