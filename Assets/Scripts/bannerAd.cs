/*
 * On start, creates an AdMob Android banner anchored at the bottom center.
 */
using UnityEngine;

public class bannerAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		AdMobAndroid.createBanner("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX",AdMobAndroidAd.Banner,AdMobAdPlacement.BottomCenter);
	
	}
	
}
