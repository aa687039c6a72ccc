/*
 * Moves the combo pack panel back to its parked position from show_bank_open.
 */
using UnityEngine;

public class show_combopack_close : MonoBehaviour
{
	public Transform combopack_panel;

	public void OnClick ()
	{
	   
		combopack_panel.localPosition = new Vector3(-2000,-1200, -20);
	    
	}


}
