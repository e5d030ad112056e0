// Plain stand-in for the Appodeal ad SDK's Android client: it shows no ad and logs what it was asked.
namespace AppodealAds.Unity.Android {
	using AppodealAds.Unity.Common;
	using UnityEngine;

	public class AndroidAppodealClient : IAppodealAdsClient {
		public void initialize () {
			Debug.Log ("Appodeal initialized");
		}
		public void show (AdType adType) {
			Debug.Log ("Appodeal shown " + adType);
		}
	}
}
