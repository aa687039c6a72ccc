/*
 * Decides at scene start whether to show an interstitial ad, using counters and flags kept in the
 * shared static Stuff state. Start bumps a visit count, which can move panel_google on screen
 * once. It then updates Stuff.show_ad_counter from mg_player_array[0] and just_booted_up, and
 * after a 0.3 s wait shows an ad only when the counter equals 1 and the other Stuff flags allow
 * it. Ads that are shown alternate between ShowChartboost and ShowUnityAd, and each falls back
 * through the other networks and finally to the house ad panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class load_ad : MonoBehaviour {
	
	public GameObject panel_google;
	public GameObject panel_house_ad;
	
	public virtual IEnumerator Start() {
		Stuff.mg_player_array[19] ++;
		// Once the count passes 19, slot 18 is set to 900, so this block runs at most once unless
		// that slot is changed elsewhere.
		if(Stuff.mg_player_array[19] > 19 && Stuff.mg_player_array[18] != 900 && Stuff.show_ad_counter != 1)
		{
			Stuff.mg_player_array[18] = 900;
			panel_google.transform.localPosition = new Vector3(150, 0, -20);
		}

		// Example: with slot 0 at 500 on first boot, the counter becomes 2, so no ad shows this
		// visit. At 7000 or more, the counter is forced to 1 on every visit except first boot, so
		// an ad is attempted each time.
		if(Stuff.mg_player_array[0] <= 1000)
		{
			if(Stuff.just_booted_up)
			{
				Stuff.show_ad_counter = 2;
				Stuff.just_booted_up = false;
			}
			else if(Stuff.show_ad_counter > 1) Stuff.show_ad_counter = 0;
		}
		else if(Stuff.mg_player_array[0] > 1000 && Stuff.mg_player_array[0] < 7000 && Stuff.show_ad_counter > 1) Stuff.show_ad_counter = 0;
		else if(Stuff.mg_player_array[0] >= 7000)
		{
			if(Stuff.just_booted_up)
			{
				Stuff.show_ad_counter = 0;
				Stuff.just_booted_up = false;
			}
			else Stuff.show_ad_counter = 1;
		}	
		else if(Stuff.show_ad_counter > 2) Stuff.show_ad_counter = 0;
		
		yield return new WaitForSeconds(.3f);
		if(Stuff.show_ad_counter == 1 && Stuff.mg_bin_array[1] != 73896123 && Stuff.mg_bin_array[1] != 7123 && !Stuff.is_LevelUp && !Stuff.showing_DailyBonus)
		{
			Stuff.ad_shown = true;
			// Advancing the counter after a show means the next visit no longer sees 1 unless a
			// branch above resets it.
			Stuff.show_ad_counter ++;
			
			if(Stuff.show_1stboot_house_ad && Stuff.there_is_new_game)
			{
				Stuff.show_1stboot_house_ad = false;
				panel_house_ad.transform.localPosition = new Vector3(0, -35, -20);
				Track.SingleEvent("Ad:HouseAd");
				Track.SingleEvent("HouseAd:" + Stuff.housead_panel);
			}
			else
			{
				// Show Chartboost and UnityAds in turns
				if(Stuff.chartboost_ad_toggle)
				{
					// The toggle is flipped before the coroutine starts, so the next ad visit
					// tries the other network first.
					Stuff.chartboost_ad_toggle = false;
					StartCoroutine(ShowChartboost());
				}
				else
				{
					Stuff.chartboost_ad_toggle = true;
					StartCoroutine(ShowUnityAd());
				}
			
			}
			
	    }
		else
		{

			Stuff.ad_shown = false;
			yield return new WaitForSeconds(.3f);
			// In the 1000–7000 range this gives an ad every second visit: counter 0, no ad,
			// becomes 1; next visit 1, ad shown, becomes 2; next visit 2 is reset to 0.
			Stuff.show_ad_counter ++;
		}
	}
	
	/// <summary>
	/// Tries Chartboost, then Unity Ads, then AppLovin, then the house ad panel; the 0.3 s wait
	/// happens only on the Chartboost branch.
	/// </summary>
	public virtual IEnumerator ShowChartboost() // method for "Chartboost" ad 
	{
		if(ChartboostAndroid.hasCachedInterstitial("Map"))
		{
		    yield return new WaitForSeconds(.3f);
			ChartboostAndroid.showInterstitial("Map");
			Stuff.chartboost_ad_toggle = false;
			Track.SingleEvent("Ad:Chartboost");
		}
		else if(Stuff.is_videoAd_intsl_ready)
		{		
			UnityAds_Control.ShowVideo_Intsl();
			Track.SingleEvent("VideoAd:Ad");
			Track.SingleEvent("Ad:UnityAds");
		}
		else if(AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
			Track.SingleEvent("Ad:AppLovin");
		}
		else
		{
			panel_house_ad.transform.localPosition = new Vector3(0, -35, -20);
			Track.SingleEvent("Ad:HouseAd");
			Track.SingleEvent("HouseAd:" + Stuff.housead_panel);				
		}
	}
	
	/// <summary>
	/// Same fallback chain as ShowChartboost, but Unity Ads is tried before Chartboost.
	/// </summary>
	public virtual IEnumerator ShowUnityAd() // method for "UnityAds" ad 
	{
		if(Stuff.is_videoAd_intsl_ready)
		{
			UnityAds_Control.ShowVideo_Intsl();
			Track.SingleEvent("VideoAd:Ad");
			Track.SingleEvent("Ad:UnityAds");
		}
		else if(ChartboostAndroid.hasCachedInterstitial("Map"))
		{
		    yield return new WaitForSeconds(.3f);
			ChartboostAndroid.showInterstitial("Map");
			Stuff.chartboost_ad_toggle = false;
			Track.SingleEvent("Ad:Chartboost");
		}
		else if(AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
			Track.SingleEvent("Ad:AppLovin");
		}
		else
		{
			panel_house_ad.transform.localPosition = new Vector3(0, -35, -20);
			Track.SingleEvent("Ad:HouseAd");
			Track.SingleEvent("HouseAd:" + Stuff.housead_panel);				
		}
	}
}
