/*
 * Binds one weapon's GunScript to NGUI ammo and icon widgets that are found by their scene paths.
 * Awake resolves those widgets and takes a numeric weapon ID from this object's name. SelectWeapon
 * turns on the per-frame ammo text and shows this weapon as the main icon. DeselectWeapon puts it
 * in the secondary icon slot and stops the label updates.
 */
using UnityEngine;
using ex2D.Detail;
using System;

//this script will connect our weapons to the gun script
//and a display we have

[System.Serializable]
public class weapon_ammo_NGUI : MonoBehaviour {
	


	public UILabel label;
	public UISprite weaponiconSprite;
	public GameObject weaponicon;
	
	
	
	public GunScript gun_script;
	public string current_weapon;
	
	public bool display = false;
	
	
	
	
	
	public GameObject secondary_weapon_icon;
	public UISprite secondary_weapon_sprite;
	public int gun_ID;
	public string this_name;
	
	
	public void Awake () {

		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo"))
			 label = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent(typeof(UILabel)) as UILabel;
		
		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon"))
			weaponiconSprite  = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon").GetComponent(typeof(UISprite)) as UISprite;

		// Unlike the guarded lookups, this assignment stores null if the path is absent, and
		// SelectWeapon would then throw.
		weaponicon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon");



		gun_script = GetComponent(typeof(GunScript)) as GunScript;

		secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");

		if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd"))
			secondary_weapon_sprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd").GetComponent(typeof(UISprite)) as UISprite;




		this_name = name;
		// The name needs an integer after its first three characters, e.g. "gun7" gives ID 7; any
		// other shape makes int.Parse throw.
		gun_ID = int.Parse(this_name.Substring(3));

	}
	
	public void Update() {

		if(display)
		{

			if((!Stuff.level_done_playing) && (!Stuff.exit_mission))
			{

				// When slot 74 of both item lists holds these fixed values, the label reads
				// UNLIMITED instead of ammo and clip counts.
				if((Stuff.items_list[74] == "51e53257") && (Stuff.items_check[74] == "521f9351"))
					label.text = "UNLIMITED";
				else
					label.text = gun_script.ammoLeft + "/" + gun_script.clips;

			}
			else

			{
				// Blanks the label once the level has finished or the mission is exited.
				label.text = string.Empty;
			}

		}
	}		
	
	public	void  SelectWeapon 	() {
		display = true;

		weaponiconSprite.spriteName = this_name;
		// The main icon uses half of the stored sprite size for this ID.
		weaponicon.transform.localScale = itemDB.spriteSize[gun_ID] * .5f;
	}
	
	public void DeselectWeapon() {
		secondary_weapon_sprite.spriteName = this_name;
		// The secondary slot uses a quarter of the same size.
		secondary_weapon_icon.transform.localScale = itemDB.spriteSize[gun_ID] * .25f;
		
		
		display = false;
	}
	
}
