/*
 * Hit points of a tank, scaled by TagMan.tank_health_factor; the tank counts itself into the
 * InfantrySpawner_script's enemy_amount. Hits arrive as the ApplyDamage message; at zero the kill
 * is counted, in defend_kills for a defend tank and otherwise out of the spawner's enemy_amount.
 */
using System;
using UnityEngine;

[Serializable()]
public class VehicleDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100;
	private InfantrySpawner_script spawner;

	public virtual void Awake()
	{
		hitPoints *= Mathf.Clamp(TagMan.tank_health_factor, 0.5f, 3);
	}

	public virtual void Start()
	{
		GameObject super_spawner = GameObject.Find("_SuperSpawner");
		if (super_spawner && !GetComponent(typeof(defend_vehicle_control)))
		{
			spawner = (InfantrySpawner_script)super_spawner.GetComponent(typeof(InfantrySpawner_script));
			spawner.enemy_amount++;
		}
	}

	public virtual void ApplyDamage(object[] Arr)
	{
		if (object.Equals(Arr[1], true))
			GameObject.FindWithTag("Player").BroadcastMessage("HitEffect");
		if (hitPoints <= 0)
			return;
		hitPoints -= Convert.ToSingle(Arr[0]);
		if (hitPoints > 0)
			return;
		Stuff.level_kills++;
		Stuff.level_vehicle_kills++;
		if (GetComponent(typeof(defend_vehicle_control)))
			Stuff.defend_kills++;
		else if (spawner)
			spawner.enemy_amount--;
	}
}
