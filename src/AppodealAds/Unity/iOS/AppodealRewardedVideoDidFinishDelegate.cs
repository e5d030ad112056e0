/*
 * Declares an internal callback taking an integer amount and a string name.
 */
namespace AppodealAds.Unity.iOS
{
    delegate void AppodealRewardedVideoDidFinishDelegate(int amount, string name);
}
