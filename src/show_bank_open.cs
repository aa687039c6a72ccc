/*
 * Switches the shop between its bank, combo pack and free gold tabs by moving the chosen panel to
 * the origin and the others to fixed parked positions. It picks the tab from this GameObject's
 * name, so one script serves several buttons.
 */
using UnityEngine;

public class show_bank_open : MonoBehaviour
{
	public Transform IAP_panel;
	public Transform bank_panel;
	public Transform freegold_panel;
	public Transform combopack_panel;
	
	public GameObject firstpurchase_panel;
	
	public GameObject panel_confirmation_money;
	public GameObject panel_confirmation_gold;

	public void Awake ()
	{
	    // Overwrites any inspector value by looking the panel up by its full hierarchy path; if
	    // the path stops matching, Find returns null and later clicks that move this panel throw.
	    firstpurchase_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_firstpurch_bonus");
	}

	public void Start()
	{
	}
	
	public void OnClick ()
	{
		
		Stuff.debug = ""; //empty out the debug for the next purchase
		
		// Four button names open the bank tab; a name matching no branch moves no panels but still
		// runs the two deactivations at the end.
		if(transform.name == "Button_add_money" || transform.name == "Button_IAP_bank" || transform.name == "Button_addmoney_topbar"  || transform.name == "Button_bank")
		{
	    	if(IAP_panel){IAP_panel.localPosition = new Vector3(1700,-1800, -20);}
		    if(combopack_panel){combopack_panel.localPosition = new Vector3(-2000,-1200, -20);}
	    	bank_panel.localPosition = new Vector3(0,0, -20);
	    	freegold_panel.localPosition = new Vector3(1700,1700, -20);
	    	// The first purchase panel is brought forward at z -45, in front of the tab panels at
	    	// -20, unless Stuff.mg_bin_array[1] equals 73896123.
	    	if(Stuff.mg_bin_array[1] != 73896123){firstpurchase_panel.transform.localPosition = new Vector3(0,-30, -45);} //if only we hadn't added this later, we could have some more efficient bool check
	    }
	    else if(transform.name == "Button_IAP_packs")
	    {
	    	if(IAP_panel){IAP_panel.localPosition = new Vector3(1700,-1800, -20);}
		    if(combopack_panel){combopack_panel.localPosition = new Vector3(0,0, -20);}
	    	bank_panel.localPosition = new Vector3(1700,900, -20);
	    	freegold_panel.localPosition = new Vector3(1700,1700, -20);
	    	if(Stuff.mg_bin_array[1] != 73896123){firstpurchase_panel.transform.localPosition = new Vector3(0,-30, -45);} //if only we hadn't added this later, we could have some more efficient bool check
	    }
	    else if(transform.name == "Button_free_gold")
	    {
	    	if(IAP_panel){IAP_panel.localPosition = new Vector3(1700,-1800, -20);}
		    if(combopack_panel){combopack_panel.localPosition = new Vector3(-2000,-1200, -20);}
	    	bank_panel.localPosition = new Vector3(1700,900, -20);
	    	freegold_panel.localPosition = new Vector3(0,0, -20);
	    	firstpurchase_panel.transform.localPosition = new Vector3(3000,800, -45);
	    	Stuff.tapjoy_OFF_buffer = false;
	    }
	    
	    panel_confirmation_money.SetActiveRecursively(false);
	    panel_confirmation_gold.SetActiveRecursively(false);
	    
	}


}
