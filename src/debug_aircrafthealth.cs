/*
 * Finds the aircraft's damage receiver once by hierarchy path. It then writes that receiver's hit
 * points into this object's GUIText every frame.
 */
using UnityEngine;

[System.Serializable]
public class debug_aircrafthealth : MonoBehaviour {
	
	public AircraftDamageReceiver aircraft_health;
	
	public void Start () {
		aircraft_health = GameObject.Find("aircraft_idle/aircraft/spaceship_aim/ES_SpaceShip").GetComponent(typeof(AircraftDamageReceiver)) as AircraftDamageReceiver;
		
	}
	
	
	public void Update () {
		guiText.text = ""+aircraft_health.hitPoints;
	}
	
}
