// Stand-in for the AdMob Android plug-in (not the plug-in): no ad network. It records the banner asked
// for and the interstitial requested; displayInterstital shows (counts) only a requested one, which is
// then used up.
public enum AdMobAndroidAd { Banner }
public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid {
	public static string bannerAdUnitId;
	public static AdMobAndroidAd bannerType;
	public static AdMobAdPlacement bannerPlacement;
	public static string interstitialAdUnitId;
	public static int interstitialsShown;

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) {
		bannerAdUnitId = adUnitId;
		bannerType = type;
		bannerPlacement = placement;
	}

	public static void requestInterstital(string adUnitId) { interstitialAdUnitId = adUnitId; }

	public static void displayInterstital() {
		if (interstitialAdUnitId != null) {
			interstitialsShown++;
			interstitialAdUnitId = null;
		}
	}
}
