using System;
using UnityEngine;

[System.Serializable]
public class debug_fire : MonoBehaviour
{
	public InputItem input;

	/// <summary>
	/// The input reads as pressed on every GUI pass while the button is held, the frame's last
	/// (repaint) pass included, so Update sees it; once the button is let go, it reads released.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (GUI.RepeatButton(new Rect(10, 10, 150, 100), "fire"))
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
}
