/*
 * Half a second after start, and again after each regain of app focus, grants a one-time
 * Facebook-like reward when mg_bin_array[2] holds a given value. It then updates the reward UI,
 * saves and tracks the event.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class appfocus_detector : MonoBehaviour {
	
	public int memory_money;
	
	public ChaChing chaChing;
	
	public UILabel like_money;
	public UILabel like_descrip;
	public GameObject like_button;
	
	public GameObject supersonic;
	
	
	public void Awake () {
		if(GameObject.Find("Supersonic")) supersonic=GameObject.Find("Supersonic");					  
	}
	
	
	
	public void Start () {
		StartCoroutine(CheckFacebook());
	}
	
	
	
	/// <summary>
	/// Each regain of focus also stores the current internet reachability as text in
	/// Stuff.netVerified.
	/// </summary>
	public void OnApplicationFocus (bool focus) {
		
		
		
		if(focus){
			focus=false;
			
			StartCoroutine(CheckFacebook());
			
			Stuff.netVerified = "" + Application.internetReachability;
		}
		
		
	}
	
	
	
	public IEnumerator CheckFacebook () {
		
		yield return new WaitForSeconds(.5f);
		
		
		if(Stuff.mg_bin_array[2]==6527314){
			
			
			// Changing slot 2 makes the check fail on later runs, so the reward is granted once
			// until slot 2 is set back.
			Stuff.mg_bin_array[2]=4362631;
			
			// Rewards above 15000 are reset to 5000 before they are shown and tracked.
			if(TagMan.FB_Like_reward>15000) TagMan.FB_Like_reward = 5000;
			
			memory_money=Stuff.mg_bin_array[4];
			
			// Slots 4 and 5 are recomputed from each other's old values. Slot 5 is read as
			// (x-15987)/7, and slot 4 as x/9-1283. Each side then adds 5000 and is stored back in
			// the other slot's form. memory_money holds slot 4's old value for the second step.
			Stuff.mg_player_array[10]=(Stuff.mg_bin_array[5]-15987)/7+5000; // ( xxxx x -15987) / 7 + 5000
			
			Stuff.mg_bin_array[4]=((Stuff.mg_bin_array[5]-15987)/7+5000+1283)*9;
			
			Stuff.mg_bin_array[5]=((memory_money/9)-1283+5000)*7+15987; // (mem / 9 -1283 + 5000) * 7 + 15987
			
			chaChing.PlayChaChing();
			
			like_descrip.text=Language.Get("FACEBOOK_THANKS")+"\n"+Language.Get("TAPJOY_YOUEARNED");
			
			like_money.text = ""+TagMan.FB_Like_reward;
			
			like_button.SetActive(false);
			
			Stuff.show_likes_reward = true;
			
			MasterSave_ES2.Save();
			
			
			
			Track.Source("Money",TagMan.FB_Like_reward,"Money Reward","Facebook Like");
			
			Track.SingleEvent("FBLikeReward");
			
		}
		
	}
	
	
}
