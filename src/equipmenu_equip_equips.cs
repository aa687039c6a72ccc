/*
 * Clicking an equip button records the name of its grandparent item in Stuff and raises a flag for
 * other code to act on.
 */
using UnityEngine;

[System.Serializable]
public class equipmenu_equip_equips : MonoBehaviour 
{
	public loadout_switch_inventory_ZO loadout_script ;
	public GameObject parent_object ;
	public GameObject main_object ;
	public int item_ID ;
	
	public void Start () 
	{
		loadout_script = GameObject.Find ( "UI_Root/Camera/Anchor/Window_Root/Panel_loadout" ).GetComponent(typeof(loadout_switch_inventory_ZO)) as loadout_switch_inventory_ZO;
		parent_object = transform.parent.gameObject ;
		main_object = parent_object.transform.parent.gameObject ;
	}
	
	public void OnClick()
	{
		// The name is stored before the flag is set, so a reader that sees the flag finds the
		// matching item.
		Stuff.inventory_item = main_object.name ;
		Stuff.inventory_item_selected = true ;
	}
}
