/*
 * Clicking a buy button works out a store item ID from the name of its grandparent object and
 * hands it to the loadout script. It then points the loadout's star position at the matching grid
 * entry in the equipment or tech list.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_buy_equips : MonoBehaviour 
{
	public loadout_switch_inventory_ZO loadout_script ;
	public GameObject parent_object ;
	public GameObject main_object ;
	public int item_ID ;
	
	public void Start () 
	{
		// The path is looked up at Start, so the loadout panel must already exist in the scene by
		// then.
		loadout_script = GameObject.Find ( "UI_Root/Camera/Anchor/Window_Root/Panel_loadout" ).GetComponent(typeof(loadout_switch_inventory_ZO)) as loadout_switch_inventory_ZO;
		parent_object = transform.parent.gameObject ;
		main_object = parent_object.transform.parent.gameObject ;
	}
	
	public void OnClick()
	{
		Stuff.store_category = "equipment" ;
		// Names shorter than three characters make Substring throw.
		string name_prefix = main_object.name.Substring ( 0 , 3 ) ;
		
		if ( name_prefix == "equ" )
		{
			// The digits after the prefix are offset to give the ID, so "equ3" becomes 77. For
			// "pow", the offset is 84, so "pow2" becomes 86.
			item_ID = UnityScript.Lang.UnityBuiltins.parseInt ( main_object.name.Substring ( 3 ) ) + 74 ;
			Stuff.selected_item = main_object.name ;
			loadout_script.BuyItem ( item_ID ) ;
			loadout_script.star_position = GameObject.Find ( ( "UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_equ/UIGrid_equ/" + main_object.name ) ).transform ;
		}
		else if ( name_prefix == "pow" )
		{
			item_ID = UnityScript.Lang.UnityBuiltins.parseInt ( main_object.name.Substring ( 3 ) ) + 84 ;
			Stuff.selected_item = main_object.name ;
			loadout_script.BuyItem ( item_ID ) ;
			loadout_script.star_position = GameObject.Find ( ( "UI_Root/Camera/Anchor/Window_Root/Panel_loadout/UIPanel_tech/UIGrid_tech/" + main_object.name ) ).transform ;
		}
	}
}
