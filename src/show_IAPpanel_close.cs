/*
 * Moves the IAP panel to (1700,-1800), the spot show_bank_open also parks it at.
 */
using UnityEngine;

public class show_IAPpanel_close : MonoBehaviour
{
	public Transform IAP_panel;

	public void OnClick ()
	{
	   
		IAP_panel.localPosition = new Vector3(1700,-1800, -20);
	    
	}


}
