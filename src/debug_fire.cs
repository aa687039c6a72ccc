using System;
using UnityEngine;

[System.Serializable]
public class debug_fire : MonoBehaviour
{
	public InputItem input;

	/// <summary>
	/// The input reads as pressed only on the GUI pass that reports a click. Every other pass sets
	/// it released.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (GUI.Button(new Rect(10, 10, 150, 100), "fire"))
		{
			input.got = true;
			input.up = false;
			input.down = true;
		}
		else
		{
			input.got = false;
			input.down = false;
			input.up = true;
		}
	}

	public virtual void Main ()
	{
	}
}
