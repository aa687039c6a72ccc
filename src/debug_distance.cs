/*
 * Measures the distance between two assigned objects once at start. Update is empty, so the value
 * is never refreshed.
 */
using UnityEngine;

[System.Serializable]
public class debug_distance : MonoBehaviour
{
	public GameObject object1;
	public GameObject object2;
	public float distance;

	public virtual void Start ()
	{
		distance = Vector3.Distance(object1.transform.position, object2.transform.position);
	}

	public virtual void Update ()
	{
	}
}
