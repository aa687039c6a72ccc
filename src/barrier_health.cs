/*
 * Tracks the barrier's health and steps through damage levels as health drops under 160, 120, 80
 * and 40. Each step shows one damage mesh and moves the collider to that level's height offset.
 */
using UnityEngine;

[System.Serializable]
public class barrier_health : MonoBehaviour {
	
	public int health=200;
	public int health_max=200;
	public float damage_divider;
	
	/// <summary>
	/// Switch_Geo shows entry damage_level-1, so each level needs an entry.
	/// </summary>
	public GameObject[] damage_geo = new GameObject[5];
	public int damage_level;
	
	public Transform collider_transform;
	public float[] collider_height = new float[5];
	
	int i;
	
	/// <summary>
	/// The local y captured in Awake. It is added to each collider_height offset.
	/// </summary>
	public float barriersystem_height;
	
	public void Awake () {
		barriersystem_height=transform.localPosition.y;
	}
	
	public void Start () {
		health=health_max;
		
		damage_level = 1;
		
		i=0;
		
		// i is a field reused as the loop counter by Start, Switch_Geo and Reset.
		for(;i<damage_geo.Length;i++){
			damage_geo[i].renderer.enabled=false;
		}
		
		damage_geo[0].renderer.enabled=true;
		
		Vector3 collider_position = collider_transform.position;
		collider_position.y=collider_height[0]+barriersystem_height;
		collider_transform.position=collider_position;
	}
	
	
	public void Update () {
		Vector3 collider_position;
		// The else-if chain advances one level per frame at most. A drop from 200 to 30 passes
		// levels 2, 3, 4 and 5 over four frames.
		if(health<160 && damage_level<2){
			collider_position = collider_transform.position;
			collider_position.y=collider_height[1]+barriersystem_height;
			collider_transform.position=collider_position;
			damage_level = 2;
			Switch_Geo();
		}
		else if(health<120 && damage_level<3){
			collider_position = collider_transform.position;
			collider_position.y=collider_height[2]+barriersystem_height;
			collider_transform.position=collider_position;
			damage_level = 3;
			Switch_Geo();
		}
		else if(health<80 && damage_level<4){
			collider_position = collider_transform.position;
			collider_position.y=collider_height[3]+barriersystem_height;
			collider_transform.position=collider_position;
			damage_level = 4;
			Switch_Geo();
		}
		else if(health<40 && damage_level<5){
			collider_position = collider_transform.position;
			collider_position.y=collider_height[4]+barriersystem_height;
			collider_transform.position=collider_position;
			damage_level = 5;
			Switch_Geo();
		}
		else if(health<0 && damage_level<6){
			collider_position = collider_transform.position;
			collider_position.y=collider_height[5]+barriersystem_height;
			collider_transform.position=collider_position;
			damage_level = 6;
			Switch_Geo();
		}
	}
	
	public void Switch_Geo () {
		
		i=0;
		
		for(;i<damage_geo.Length;i++){
			damage_geo[i].renderer.enabled=false;
		}
		
		damage_geo[damage_level-1].renderer.enabled=true;
		
	}
	
	/// <summary>
	/// Reset restores level-1 visuals and the collider height but leaves health unchanged.
	/// </summary>
	public void Reset () {
		damage_level = 1;
		
		i=0;
		
		for(;i<damage_geo.Length;i++){
			damage_geo[i].renderer.enabled=false;
		}
		
		damage_geo[0].renderer.enabled=true;
		
		Vector3 collider_position = collider_transform.position;
		collider_position.y=collider_height[0]+barriersystem_height;
		collider_transform.position=collider_position;
	}
}
