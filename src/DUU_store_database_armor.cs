/*
 * One armor or helmet page of the store: the item's object_ID, its category ("arm" or "hel") and
 * its repair button.
 */
using System;
using UnityEngine;

[Serializable()]
public class DUU_store_database_armor : MonoBehaviour
{
	public int object_ID;
	public string category;
	public GameObject repairbutton;
}
