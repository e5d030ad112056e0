/*
 * Supplies the ad client: each call creates a new Android-specific client instance.
 */
namespace AppodealAds.Unity
{
	using AppodealAds.Unity.Android;
	using AppodealAds.Unity.Common;

	internal class AppodealAdsClientFactory
	{
		internal static IAppodealAdsClient GetAppodealAdsClient()
		{
			return new AndroidAppodealClient();
		}
	}
}
