/*
 * Holds an inspector reference to an xp_check component and defines no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class levelup_test : MonoBehaviour
{
	public xp_check xpcheck ;
}
