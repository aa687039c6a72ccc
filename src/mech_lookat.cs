/*
 * Advances percent from 0.01 at a rate chosen from path_name, then eases it toward 1 from 0.94 by
 * adding 30 × increment_factor of the remaining gap each frame, with no stop state.
 */
using UnityEngine;

[System.Serializable]
public class mech_lookat : MonoBehaviour {
	
	public string path_name;
	public int path_ID;
	public bool path_set;
	public float percent = 0.01f, increment_factor;
	
	
	
	public virtual void Start () 
	{
		switch(path_name)
		{
			case "ruined_city_path_mech_1":
			increment_factor = 0.001f;
			break;
			
			case "ruined_city_path_mech_2":
			increment_factor = 0.0008f;
			break;
		}
	}
	
	public virtual void Update () 
	{
		if(percent < 0.94f) percent += increment_factor;
		else if(percent >= 0.94f && percent < 1) percent += (1- percent) * (increment_factor * 30);
	}
}
