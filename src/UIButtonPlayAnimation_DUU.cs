/*
 * A store button that plays the target animation (the store page chosen) when clicked.
 */
using System;
using UnityEngine;

[Serializable()]
public class UIButtonPlayAnimation_DUU : MonoBehaviour
{
	public Animation target;

	public virtual void OnClick()
	{
		target.Play();
	}
}
