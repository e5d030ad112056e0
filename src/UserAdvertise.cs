using AppodealAds.Unity;
using AppodealAds.Unity.Common;

public static class UserAdvertise {
	static IAppodealAdsClient client;

	/// <summary>
	/// Makes and initializes the ad client once, however many scripts call Init.
	/// </summary>
	public static void Init () {
		if (client == null) {
			client = AppodealAdsClientFactory.GetAppodealAdsClient ();
			client.initialize ();
		}
	}
	public static void ShowRewardedVideo () {
		client.show (AdType.REWARDED_VIDEO);
	}
	public static void ShowFullScreenAd () {
		client.show (AdType.INTERSTITIAL);
	}
}
