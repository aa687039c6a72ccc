/*
 * Clicking asks the loadout script to unlock the slot named after this object.
 */
using UnityEngine;

[System.Serializable]
public class Loadout_UnlockSlot : MonoBehaviour
{
	public loadout_switch_inventory_ZO loadout_script ;
	
	public void OnClick () 
	{
		loadout_script.UnlockSlot ( this.name ) ;
	}
	
}
