/*
 * A scripted variant of the sniper animator. Awake fetches the parent's sniper_control and damage
 * receiver and the head receiver on this object. The Start coroutine plays a fixed intro:
 * run_forward for 2.4 s, then run_to_stop for 0.2 s, then stopped. Update handles only hurt and
 * death, using the same two-pass hurt logic as the free-moving version and no voice.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class anim_player_Sniper_PATH : MonoBehaviour {
	
	public exSpriteAnimation ex_SpriteAnimation;
	
	public EnemyDamageReceiver enemy_damage;
	public EnemyHeadDamageReceiver_Sniper_PATH head_damage;
	
	public sniper_control brain_script;
	
	public bool is_playing=false;
	
	public bool top_speed_reached=false;
	public bool playing_slowdown=false;
	
	public bool dead=false;
	
	public bool was_walking=false;
	
	public bool stopped=true;
	
	public bool R45_to_stop=false;
	
	public float current_health=0;
	public bool acting_hurt=false;
	
	public bool is_crouching=false;

	
	/// <summary>
	/// Fetching happens in Awake, so the references and the starting health are ready before
	/// Start's first Play call.
	/// </summary>
	public void Awake ()
	{
		
		
		brain_script = transform.parent.GetComponent(typeof(sniper_control)) as sniper_control;
		
		ex_SpriteAnimation = this.gameObject.GetComponent( typeof( exSpriteAnimation ) ) as exSpriteAnimation;
		enemy_damage = transform.parent.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		head_damage = this.gameObject.GetComponent(typeof(EnemyHeadDamageReceiver_Sniper_PATH)) as EnemyHeadDamageReceiver_Sniper_PATH;
		current_health=enemy_damage.hitPoints;
	}

	public IEnumerator Start () {
		
		ex_SpriteAnimation.Play("run_forward");
		
		yield return new WaitForSeconds(2.4f);
		
		ex_SpriteAnimation.Play("run_to_stop");
		
		yield return new WaitForSeconds(0.2f);
		
		ex_SpriteAnimation.Play("stopped");
		
	}
	
	
	
	public void Update () {
		
		if(dead) return;
		// The first hit plays hurt. Once the clip ends, the next branch records the lower hit
		// points.
		if(enemy_damage.hitPoints<current_health && enemy_damage.hitPoints>0 && !ex_SpriteAnimation.IsPlaying("hurt") && !acting_hurt){
			
			ex_SpriteAnimation.Play("hurt");
			
			acting_hurt=true;
		}
		else if(enemy_damage.hitPoints<current_health && enemy_damage.hitPoints>0 && !ex_SpriteAnimation.IsPlaying("hurt") && acting_hurt){
			current_health=enemy_damage.hitPoints;
			acting_hurt=false;
			
		}
		else if(enemy_damage.hitPoints<=0 && !brain_script.headshot && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot")){
			dead=true;
			ex_SpriteAnimation.Play("die");
		}
		else if(brain_script.headshot && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot")){
			dead=true;
			ex_SpriteAnimation.Play("headshot");
		}
	
	}
}
