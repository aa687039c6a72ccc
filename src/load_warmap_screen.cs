/*
 * After 2.5 s, stores internet reachability as a string in Stuff.netVerified, then loads the war
 * map or the tutorial. When panel_update is assigned, loading happens only if its local x is above
 * 10. LoadGame picks war_map when the data_ES2 PlayerPrefs key exists. Otherwise it seeds a first
 * weapon, item and full clip, then loads tutorial after another 2.5 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class load_warmap_screen : MonoBehaviour {
	
	public GameObject panel_update;
	

	public virtual IEnumerator Start () 
	{
		yield return new WaitForSeconds (2.5f);
		Stuff.netVerified  = "" + Application.internetReachability;	
		if(panel_update)
		{	
			if(panel_update.transform.localPosition.x > 10) StartCoroutine(LoadGame());
		}
		else StartCoroutine(LoadGame());
	}
	
	public virtual IEnumerator LoadGame() 
	{
		if(PlayerPrefs.HasKey ("data_ES2"))
		{
			 Debug.Log("WAR MAP LOADED"); Application.LoadLevel("war_map"); 
		}
		else
		{
		     Debug.Log("TUTORIAL LOADED");
		     Stuff.weapons_equipped[0] = "gun1";
		     Stuff.items_list[1] = "s0";

			 Stuff.weapon_ammo[1] = itemDB.clipsize[1];	
		
			Stuff.items_check[1] = "12987";
			yield return new WaitForSeconds (2.5f);
			  Application.LoadLevel("tutorial");
		}
	}
}
