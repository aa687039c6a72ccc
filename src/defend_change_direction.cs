/*
 * A trigger that copies its set_direction string into the defend_enemy_direction component of each
 * object that enters it. It acts only on objects whose names start with "defend", and it skips the
 * three tank clones, which it matches by their exact names.
 */
using System;
using UnityEngine;

[System.Serializable]
public class defend_change_direction : MonoBehaviour
{
	public string set_direction;
	public defend_enemy_direction enemy_direction;

	public virtual void OnTriggerEnter ( Collider enemy_collider  )
	{
		// Ordinal comparison matches the prefix byte for byte, so the check is case-sensitive and
		// ignores culture rules.
		if (enemy_collider.gameObject.name.StartsWith("defend", StringComparison.Ordinal))
		{
			if ((enemy_collider.gameObject.name != "defend_tank_A(Clone)"))
			{
				if ((enemy_collider.gameObject.name != "defend_tank_B(Clone)"))
				{
					if ((enemy_collider.gameObject.name != "defend_tank_C(Clone)"))
					{
						enemy_direction = ((enemy_collider.gameObject.GetComponent(typeof(defend_enemy_direction))) as defend_enemy_direction);
						enemy_direction.direction = set_direction;
					}
				}
			}
		}
	}
}
