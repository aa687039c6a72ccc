/*
 * A list of positions in the scene (the tutorial air strike drops one bomb on each).
 */
using System;
using UnityEngine;

[Serializable()]
public class position_list_script : MonoBehaviour
{
	public Transform[] open_positions;
}
