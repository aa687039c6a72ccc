/*
 * Finds Player at start and, every frame, snaps it back to position_check whenever its position
 * differs, pinning it in place.
 */
using UnityEngine;

[System.Serializable]
public class player_position_check : MonoBehaviour {
	
	public Vector3 position_check;
	public Transform player;

	public virtual void Start () 
	{
		player = GameObject.Find("Player").transform;
	}
	
	public virtual void Update () 
	{
		if(player.transform.position != position_check) player.transform.position = position_check;
	}
}
