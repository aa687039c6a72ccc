/*
 * Watches a shared star flag every frame and, when it is set, spawns the star effect prefab at the
 * gun transform (1) or the item transform (2) and plays this object's audio source.
 */
using UnityEngine;
using System.Collections;
using ex2D.Detail;


//this class will be used to play some through and animation for upgrades


[System.Serializable]
public class upgrade_animation_all : MonoBehaviour {	
	
	public GameObject star_effect;
	private GameObject star_effect_spawn;
	
	
	
	public Transform gun_position;
	public Transform item_position;

	
	
	
	public void Update () {
		if(Stuff.animate_star != -1)
		{
			StartCoroutine ( StarAnimation());
			// The flag is reset only after StartCoroutine, whose code up to its first yield has
			// already run and read the value in the switch.
			Stuff.animate_star = -1;
		}
	}



	public IEnumerator StarAnimation (){
	// Any value other than 1 or 2 spawns nothing, but the sound still plays.
	switch (Stuff.animate_star) {
	case 1:
		
		star_effect_spawn = Instantiate (star_effect, gun_position.position, gun_position.rotation) as GameObject;
		break;
	case 2:
		
		star_effect_spawn = Instantiate (star_effect, item_position.position, item_position.rotation) as GameObject;
		break;
	}
		audio.Play ();
		Stuff.animate_star = -1;
		yield return new WaitForSeconds(0.2f);
	}





}
