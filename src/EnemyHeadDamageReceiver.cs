/*
 * Head hitbox of a boss enemy, with its own hit points. A hit here also travels up to the body's
 * EnemyDamageReceiver on the root; when the head's hit points run out first, the enemy dies by a
 * headshot.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyHeadDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100;

	public virtual void ApplyDamage(object[] Arr)
	{
		if (hitPoints <= 0)
			return;
		hitPoints -= Convert.ToSingle(Arr[0]);
		EnemyDamageReceiver body = (EnemyDamageReceiver)transform.root.GetComponent(typeof(EnemyDamageReceiver));
		if (hitPoints <= 0 && body.hitPoints > 0)
			body.Die(true);
	}
}
