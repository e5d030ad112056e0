/*
 * Ad client contract: initialize the client, then show an ad by AdType.
 */
namespace AppodealAds.Unity.Common
{
	public interface IAppodealAdsClient
	{
		void initialize ();
		void show (AdType adType);
	}
}
