/*
 * Sends ApplyDamage with the values 150 and true to its own object every 0.3 seconds. The first
 * hit lands 8.3 seconds after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class debug_mech_applydamage : MonoBehaviour
{
	public bool ready;
	public object[] sendArray;

	public debug_mech_applydamage ()
	{
		sendArray = new object[2];
	}

	public virtual IEnumerator Start ()
	{
		sendArray[0] = 150;
		sendArray[1] = true;
		yield return new WaitForSeconds(8);
		StartCoroutine(IntervalDamage());
	}

	public virtual void Update ()
	{
		if (ready)
		{
			StartCoroutine(IntervalDamage());
			ready = false;
		}
	}

	public virtual IEnumerator IntervalDamage ()
	{
		yield return new WaitForSeconds(0.3f);
		transform.SendMessage("ApplyDamage", sendArray, UnityEngine.SendMessageOptions.DontRequireReceiver);
		// Setting ready lets the next Update start another round and clear the flag, so only one
		// round runs at a time.
		ready = true;
	}
}
