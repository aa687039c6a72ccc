/*
 * Plays the money-earned effect: PlayChaChing runs the money display's flash, animation and cash
 * sound (money_gold_earn_animator_ZO on the same object).
 */
using System;
using UnityEngine;

[Serializable()]
public class ChaChing : MonoBehaviour
{
	public virtual void PlayChaChing()
	{
		money_gold_earn_animator_ZO animator = (money_gold_earn_animator_ZO)GetComponent(typeof(money_gold_earn_animator_ZO));
		animator.StartCoroutine(animator.PlayChaChing());
	}
}
