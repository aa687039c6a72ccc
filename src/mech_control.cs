/*
 * Advances a percent value each frame at a rate chosen from path_name and keeps the mech facing
 * lookat_target. Near the end it slows both progress and the walk animation, and at 0.97 it
 * cross-fades once to a nearly frozen idle animation.
 */
using UnityEngine;

[System.Serializable]
public class mech_control : MonoBehaviour {
	
	public string path_name;
	public int path_ID;
	public bool path_set;
	public float percent;
	public Transform lookat_target;
	public float animspeed = 1;
	public bool stop_anim;
	public float increment_factor;
	
	
	public virtual void Start () 
	{
		// Any other path_name leaves increment_factor at its inspector value.
		switch(path_name)
		{
			case "ruined_city_path_mech_1":
			increment_factor = 0.001f;
			break;
			
			case "ruined_city_path_mech_2":
			increment_factor = 0.0008f;
			break;
		}
		animspeed = 1;
        animation.Play("mech_walk");
	}
	
	public virtual void Update () 
	{
		if(percent < 0.94f) percent += increment_factor;
		else if(percent >= 0.94f && percent < 0.97f)
		{
			// Each frame covers 30 × increment_factor of the remaining gap; with 0.001 at percent
			// 0.94 that adds (1 − 0.94) × 0.03 = 0.0018.
			percent += (1- percent) * (increment_factor * 30);
			// Dropping 0.008 per frame takes the walk speed from 1 to 0 in 125 frames, clamped so
			// it never goes negative.
			if(animspeed > 0) animspeed -= 0.008f;
			if(animspeed < 0) animspeed = 0;
			animation["mech_walk"].speed = animspeed;
		}
		else if(percent >= 0.97f)
		{
			// stop_anim makes the idle cross-fade start only once.
			if(!stop_anim)
			{
				stop_anim = true;
				StopMechAnim();
			}
		}
		
		transform.LookAt(lookat_target);
	}
	
	public virtual void StopMechAnim ()
	{
      animation["mech_idle"].speed = 0.02f;   
      animation.CrossFade("mech_idle", 2);
	}
	
}
