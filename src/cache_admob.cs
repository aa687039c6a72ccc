/*
 * Requests an AdMob interstitial only when AdMob, Chartboost "Map" and AppLovin all have nothing
 * ready, and mg_bin_array[1] holds neither excluded value.
 */
using UnityEngine;

[System.Serializable]
public class cache_admob : MonoBehaviour {
	
	public void Start () {
		
		if(!AdMobAndroid.isInterstitalReady() && !ChartboostAndroid.hasCachedInterstitial("Map") && !AppLovin.HasPreloadedInterstitial() && Stuff.mg_bin_array[1]!=73896123 && Stuff.mg_bin_array[1]!=7123) AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		
	}
	
}
