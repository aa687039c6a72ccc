/*
 * Hit points of a tank. Hits arrive as the ApplyDamage message.
 */
using System;
using UnityEngine;

[Serializable()]
public class VehicleDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100;
}
