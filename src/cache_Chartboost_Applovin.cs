/*
 * One second after start, preloads a Chartboost "Map" interstitial and an AppLovin interstitial.
 * Each is skipped if already cached, or if mg_bin_array[1] holds either of two excluded values.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cache_Chartboost_Applovin : MonoBehaviour {
	
	public IEnumerator Start () {
		
		
		yield return new WaitForSeconds (1);
		
		
		if(!ChartboostAndroid.hasCachedInterstitial("Map") && Stuff.mg_bin_array[1]!=73896123 && Stuff.mg_bin_array[1]!=7123) ChartboostAndroid.cacheInterstitial("Map");
		
		if(!AppLovin.HasPreloadedInterstitial() && Stuff.mg_bin_array[1]!=73896123 && Stuff.mg_bin_array[1]!=7123) AppLovin.PreloadInterstitial();
		
	}
	
}
