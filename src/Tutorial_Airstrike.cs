/*
 * While airstrike is true, each frame advances a two-pass bomb run over
 * position_list.open_positions. It drops one bomb per position after a short delay and alternates
 * the sound prefab with the plain one. The camera shake plays once per strike. Every Enemy-tagged
 * object is damaged once after the first pass, and the state resets after the second pass.
 * IntroBombs, started at Start, separately drops seven sound bombs at fixed markers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial_Airstrike : MonoBehaviour {
	
	public position_list_script position_list;

	public GameObject bomb_prefab;
	public GameObject bomb_prefab_sound;

	public bool bomb_alternate = true;

	public int position_count = 0;

	public float time_wait = 0.05f;
	public float time_wait_count = 0;

	public object[] sendArray = new object[2];

	public int missile_position_count = 0;
	public int missle_run_count = 0;

	public bool onscreen_dead;

	public GameObject cam_anim;
	public bool played_once = false;

	public GameObject mission_text;
	public GameObject mission_background;
	public GameObject mission_text_failed;
	public GameObject mission_background_failed;

	public bool mission_failed = false;

	public music_player musicplayer;

	public bool airstrike = false;

	public GameObject panel_mission_end;
	public GameObject panel;
	public GameObject panel_weapon;
	public GameObject panel_health;
	
	public GameObject panel_top;
	public GameObject panel_bottom;

	public int random_position;

	public GameObject[] intro_bombs = new GameObject[7];
	
	public void Start () {
		StartCoroutine (IntroBombs ());
	}
	
	public void Update () {
	
		if (airstrike)
			MissileAttack ();
	}
	
	public void MissileAttack () {

		sendArray [0] = 3000;
		sendArray [1] = true;

		// The call after the second pass resets the counters and clears airstrike. bomb_alternate
		// and time_wait_count are not reset, so they carry over into the next strike.
		if (missle_run_count >= 2) {
			
			missile_position_count = 0;
			missle_run_count = 0;
			onscreen_dead = false;

			played_once = false;
			airstrike = false;
		}

		else if (missle_run_count < 2) {

			// Starts camera shake
			if (missile_position_count > 1 &&
			    !played_once) {
			
				// The shake starts once two bombs have spawned, and played_once limits it to one
				// Play per strike.
				played_once = true;
				cam_anim.animation.Play ("camshake_bombs");
			}

			// Start bomb sequence
			if (time_wait_count <= 0 &&
			    missile_position_count != position_list.open_positions.Length) {

				// The countdown only runs on frames that spawn nothing. With time_wait at 0.05,
				// ten positions take at least 0.5 s of delay plus one frame per bomb.
				if (bomb_alternate) {
					Instantiate (bomb_prefab_sound, position_list.open_positions[missile_position_count].position, Quaternion.identity);
					bomb_alternate = false;
				}
		
				else if (!bomb_alternate) {
					Instantiate (bomb_prefab, position_list.open_positions[missile_position_count].position, Quaternion.identity);
					bomb_alternate = true;
				}

				missile_position_count++;
				time_wait_count = time_wait;
			}

				// If sequence is done, restart
			else if (missile_position_count >= position_list.open_positions.Length) {

				missile_position_count = 0;
			
				missle_run_count++;
			}

			// Delays spawn of bomb
			else time_wait_count = Mathf.Max (0, time_wait_count - Time.deltaTime);

		}

		// Kills everyone on the screen when the airstrike.
		if (missle_run_count >= 1 &&
		    !onscreen_dead) {
		
			// This runs on the first call that sees one finished pass, hitting only the enemies
			// present at that moment. SendMessageUpwards also reaches their parents, and objects
			// without ApplyDamage are skipped.
			GameObject[] enemy_objects = GameObject.
				FindGameObjectsWithTag ("Enemy");
		
			for (int i = 0, j = enemy_objects.Length; i < j; i++) {
				
				enemy_objects[i].SendMessageUpwards 
				("ApplyDamage", sendArray,
				 SendMessageOptions.DontRequireReceiver);
			}
				
			onscreen_dead = true;
		}
	}

	public IEnumerator IntroBombs () {

		yield return new WaitForSeconds (1.2f);

		// intro_bombs must hold seven objects. Each bomb falls 0.3 to 0.9 s after the one before
		// it.
		for (int je = 0; je < 7; je++) {
		
			yield return new WaitForSeconds (Random.Range(0f, 0.6f) + 0.3f);
		
			Instantiate (bomb_prefab_sound, intro_bombs[je].transform.position, Quaternion.identity);
			
			// Play does not restart a clip that is already playing, so the seventh bomb rewinds
			// the shake first.
			if (je == 6) cam_anim.animation.Rewind ("camshake_bombs");
			cam_anim.animation.Play ("camshake_bombs");
		}
	}
}
