/*
 * Clicking the level-up close button clears the shared level-up flag and, at player level 4, 8, 12
 * or 15, marks the matching map location once and plays a star effect over it after a short delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelUp_closepanel : MonoBehaviour
{
	public GameObject staranim_prefab ;
	public GameObject location_4;
	public GameObject location_5;
	public GameObject location_6;
	public GameObject location_7 ;
	
	public void OnClick ()
	{
		Stuff.is_LevelUp = false ;
		
		// Each level pairs with one equip slot from 56 to 59: a zero slot means the star has not
		// been shown yet, and writing 55 stops it from playing again.
		if ( Stuff.player_level == 4 && Stuff.equip[ 56 ] == 0 )
		{
			Stuff.equip[ 56 ] = 55 ;
			StartCoroutine ( PlayMapStarAnim ( location_4 ) ) ;
		}
		if ( Stuff.player_level == 8 && Stuff.equip[ 57 ] == 0 )
		{
			Stuff.equip[ 57 ] = 55 ;
			StartCoroutine ( PlayMapStarAnim ( location_5 ) ) ;
		}
		if ( Stuff.player_level == 12 && Stuff.equip[ 58 ] == 0 )
		{
			Stuff.equip[ 58 ] = 55 ;
			StartCoroutine ( PlayMapStarAnim ( location_6 ) ) ;
		}
		if ( Stuff.player_level == 15 && Stuff.equip[ 59 ] == 0 )
		{
			Stuff.equip[ 59 ] = 55;
			StartCoroutine ( PlayMapStarAnim ( location_7 ) ) ;
		}
	}
	
 	/// <summary>
 	/// Waits 0.25 s, then spawns the star prefab at the target's position and rotation.
 	/// </summary>
 	public IEnumerator PlayMapStarAnim ( GameObject where )
	{
		yield return new WaitForSeconds ( 0.25f ) ;
		Instantiate ( staranim_prefab , where.transform.position , where.transform.rotation);
	}
}
