/*
 * One location on the war map: LocationMissionText shows the mission generated for it.
 */
using System;
using UnityEngine;

[Serializable()]
public class Mission_Selector_Infinite : MonoBehaviour
{
	public virtual void LocationMissionText(int location)
	{
	}
}
