/*
 * Forwards damage to the single barrier_health component on the object named Barrier_System.
 */
using UnityEngine;

[System.Serializable]
public class barrier_damage_receiver : MonoBehaviour {
	
	public barrier_health barrierhealth;
	
	public void Start () {
		barrierhealth = GameObject.Find("Barrier_System").GetComponent(typeof(barrier_health)) as barrier_health;
		
		
	}
	
	public void Update () {
	
	}
	
	
	public void ApplyBarrierDamage (float damage) {
		// Damage is divided by damage_divider and clamped between 0 and the current health, so
		// health never rises or goes negative. The cast truncates. Example: health 200, damage 50
		// and divider 2 give 175.
		barrierhealth.health = (int) Mathf.Clamp(barrierhealth.health - damage/barrierhealth.damage_divider, 0, barrierhealth.health);
	}
}
