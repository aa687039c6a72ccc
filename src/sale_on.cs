/*
 * Waits 0.3 seconds after Start, then asks the linked Sale_Control to show its sales.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sale_on : MonoBehaviour {
	
	// ===================
	
	public Sale_Control sale;

	// ===================
	
	public IEnumerator Start() {
		
		yield return new WaitForSeconds(0.3f);
		sale.ShowSales();
		
	}
}
