/*
 * Drives the sniper's sprite animation each frame from the velocity of the parent's
 * CharacterController and from the parent's damage and brain state. Start gathers the components
 * from the parent and this object, so it has to run before Update. Update first handles hurt and
 * death; otherwise it calls Run to pick a run or turning clip, then plays a stop, crouch or
 * stand-up clip when the motion dies down. Flags such as top_speed_reached, playing_slowdown,
 * is_playing and R45_to_stop carry state across frames, so that each stop clip starts only after a
 * run clip has got going.
 */
using UnityEngine;

[System.Serializable]
public class anim_player_Sniper : MonoBehaviour {
	
	public exSpriteAnimation ex_SpriteAnimation;
	
	public EnemyDamageReceiver enemy_damage;
	public EnemyHeadDamageReceiver_Sniper head_damage;
	
	public CharacterController controller;
	
	public Brain_Sniper brain_script;
	
	public AIPath AI_path;
	
	public bool is_playing=false;
	
	/// <summary>
	/// Start overwrites this with half of AIPath.speed. Update compares each horizontal velocity
	/// axis against it to decide whether top speed has been reached and when to slow down.
	/// </summary>
	public float speed_from_AI=9;
	
	public bool top_speed_reached=false;
	public bool playing_slowdown=false;
	
	/// <summary>
	/// Once set, Update returns at its first line, so a death clip is started at most once.
	/// </summary>
	public bool dead=false;
	
	public bool was_walking=false;
	
	public bool stopped=true;
	
	/// <summary>
	/// Set when run_R slows down into run_45R_to_forward. When that clip ends, Update plays
	/// run_to_stop from it.
	/// </summary>
	public bool R45_to_stop=false;
	
	/// <summary>
	/// The last hit-point value the hurt logic has acknowledged. A receiver value below it means a
	/// new hit.
	/// </summary>
	public float current_health=0;
	
	/// <summary>
	/// Makes hurt a two-pass event: the first pass plays the clip, and the pass after the clip ends
	/// records the new health.
	/// </summary>
	public bool acting_hurt=false;
	
	public bool is_crouching=false;
	public enemy_voice voice;
	
	public string current_mode_memory;
		
	public bool dead_once=false;

	
	/// <summary>
	/// Expects this object to be a child of the enemy root, which carries AIPath,
	/// CharacterController, Brain_Sniper, EnemyDamageReceiver and enemy_voice. exSpriteAnimation
	/// and the head receiver sit on this object.
	/// </summary>
	public void Start () {
			
		AI_path = transform.parent.GetComponent(typeof(AIPath)) as AIPath;
		
		controller = transform.parent.GetComponent(typeof(CharacterController)) as CharacterController;
		
		brain_script = transform.parent.GetComponent(typeof(Brain_Sniper)) as Brain_Sniper;
		ex_SpriteAnimation = this.gameObject.GetComponent( typeof( exSpriteAnimation ) ) as exSpriteAnimation;
		enemy_damage = transform.parent.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		head_damage = this.gameObject.GetComponent(typeof(EnemyHeadDamageReceiver_Sniper)) as EnemyHeadDamageReceiver_Sniper;
		current_health=enemy_damage.hitPoints;
		// With an AIPath speed of 18, the threshold becomes 9.
		speed_from_AI=AI_path.speed/2;
		voice = transform.parent.GetComponent(typeof(enemy_voice)) as enemy_voice;
	}

	
	public void Update () {
		
		if(dead) return;
		// Worked hurt case: current_health is 100 and hitPoints drops to 80, so this branch plays
		// hurt. While the clip runs, none of the first four branches match, so the movement code
		// in the final else still runs. On the first frame after the clip ends, the next branch
		// sets current_health to 80 and clears acting_hurt. That frame skips movement.
		if(enemy_damage.hitPoints<current_health && enemy_damage.hitPoints>0 && !ex_SpriteAnimation.IsPlaying("hurt") && !acting_hurt){
			
			ex_SpriteAnimation.Play("hurt");
			voice.PlayVoice("hurt");
			acting_hurt=true;
		}
		else if(enemy_damage.hitPoints<current_health && enemy_damage.hitPoints>0 && !ex_SpriteAnimation.IsPlaying("hurt") && acting_hurt){
			current_health=enemy_damage.hitPoints;
			acting_hurt=false;
			
		}
		else if(enemy_damage.hitPoints<=0 && !brain_script.headshot && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot")){
			dead=true;
			PlayDead();
		}
		else if(brain_script.headshot && !ex_SpriteAnimation.IsPlaying("die") && !ex_SpriteAnimation.IsPlaying("headshot")){
			dead=true;
			PlayDead();
		}
		else{
		
		// Latches true when either horizontal axis exceeds the threshold. It is cleared only when
		// a stop clip or the stopped or crouch pose starts.
		if(Mathf.Abs(controller.velocity.z)>speed_from_AI || Mathf.Abs(controller.velocity.x)>speed_from_AI){
			if(!top_speed_reached){
				
				top_speed_reached=true;
				playing_slowdown=false;
			}
		}
		
		// Moving along z while crouched plays the stand-up clip first. Run does nothing while
		// crouch_to_stand or crouch is playing, so running resumes after the clip.
		if(controller.velocity.z!=0 && is_crouching && !ex_SpriteAnimation.IsPlaying("crouch")){
			
			ex_SpriteAnimation.Play("crouch_to_stand");
			is_crouching=false;
			
			Run();
			
		}
		else{
			
			Run();
		
		}
		
		
		
		// Each run clip has its own slowdown. Once both axes fall under the threshold after top
		// speed, the matching stop clip plays. playing_slowdown stops Run from restarting a run
		// clip over it.
		if(ex_SpriteAnimation.IsPlaying("run_forward")){
			
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI){
				
				if(Mathf.Abs(controller.velocity.x) < speed_from_AI && top_speed_reached){
					
					is_playing=true;
					playing_slowdown=true;
					ex_SpriteAnimation.Play("run_to_stop");
					
					top_speed_reached=false;
				}
				
			}
				
		}
		
		
		if(ex_SpriteAnimation.IsPlaying("run_backward")){
		
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI){
				
				if(Mathf.Abs(controller.velocity.x) < speed_from_AI && top_speed_reached){
					
					is_playing=true;
					playing_slowdown=true;
					ex_SpriteAnimation.Play("run_backward_stop");
					
					top_speed_reached=false;
				}
				
			}
		
		}
		
		if(ex_SpriteAnimation.IsPlaying("run_L")){
		
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI){
				
				if(Mathf.Abs(controller.velocity.x) < speed_from_AI && top_speed_reached){
					
					is_playing=true;
					playing_slowdown=true;
					ex_SpriteAnimation.Play("run_L_stop");
					
					top_speed_reached=false;
				}
				
			}
		
		}
		
		if(ex_SpriteAnimation.IsPlaying("run_R")){
		
			if(Mathf.Abs(controller.velocity.z) < speed_from_AI){
				
				if(Mathf.Abs(controller.velocity.x) < speed_from_AI && top_speed_reached){
					
					is_playing=true;
					playing_slowdown=true;
					// run_R does not stop directly. It turns to forward first, and R45_to_stop
					// chains run_to_stop after the turn.
					ex_SpriteAnimation.Play("run_45R_to_forward");
					
					top_speed_reached=false;
					R45_to_stop=true;
				}
				
			}
		
		}
		
		//rebound off R45 to stop anim
		if(R45_to_stop && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward")){
			R45_to_stop=false;
			ex_SpriteAnimation.Play("run_to_stop");
			
			// The attack voice fires each time this turn-then-stop chain completes.
			voice.PlayVoice("attack");
		}
		
		// STOP ANIMS START
		if(controller.velocity.z==0){
			if(controller.velocity.y==0){
				if(is_playing){
					if(!ex_SpriteAnimation.IsPlaying("run_to_stop") && !ex_SpriteAnimation.IsPlaying("run_backward_stop") && !ex_SpriteAnimation.IsPlaying("run_L_stop")
						 && !ex_SpriteAnimation.IsPlaying("walk_forward_to_stop") && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !was_walking && !R45_to_stop && brain_script.current_mode!=aiStates_Sniper.Attacking){
							
							is_playing=false;
							playing_slowdown=false;
							
							ex_SpriteAnimation.Play("stopped");
							top_speed_reached=false;
							was_walking=false;
							
							stopped=true;
						}
				}	
			}	
		}
		
		if(controller.velocity.z==0){
			if(controller.velocity.y==0){
				// When was_walking is set, plays the walking stop clip once and clears the flag.
				if(is_playing && was_walking){
					if(!ex_SpriteAnimation.IsPlaying("walk_forward_to_stop")){
						ex_SpriteAnimation.Play("walk_forward_to_stop");
						was_walking=false;
					}
				}
			}
		}
		
		//CROUCHING ANIM
		if(controller.velocity.z==0){
			if(controller.velocity.y==0){
				if(is_playing){
					if(!ex_SpriteAnimation.IsPlaying("run_to_stop") && !ex_SpriteAnimation.IsPlaying("run_backward_stop") && !ex_SpriteAnimation.IsPlaying("run_L_stop")
						 && !ex_SpriteAnimation.IsPlaying("walk_forward_to_stop") && !ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !was_walking && !R45_to_stop && brain_script.current_mode==aiStates_Sniper.Attacking){
							
							is_playing=false;
							playing_slowdown=false;
							
							ex_SpriteAnimation.Play("crouch");
							top_speed_reached=false;
							was_walking=false;
							
							stopped=true;
							// Marks the crouch so that the z-motion check near the top of the
							// movement code plays crouch_to_stand later.
							is_crouching=true;
						}
				}	
			}	
		}
		
		// STOP ANIMS END
		}
	
	}
	

	
	/// <summary>
	/// Chooses a clip from the ratio |vz|/|vx|. Example: vz=-6 and vx=2 give 3 &gt; 1.7 with vz
	/// negative, so run_forward is used. When vx is 0 and vz is not, the ratio is infinite and
	/// takes the forward or back branch. When both are 0, the ratio is NaN, both comparisons fail
	/// and nothing plays.
	/// </summary>
	public void Run () {
		
		if(!ex_SpriteAnimation.IsPlaying("crouch_to_stand") && !ex_SpriteAnimation.IsPlaying("crouch")){
			
			// Run changes clips only while both the body and head receivers still have hit points.
			if(enemy_damage.hitPoints>0 && head_damage.hitPoints>0){
				if(Mathf.Abs(controller.velocity.z)/Mathf.Abs(controller.velocity.x)>1.7f){
				//FORWARD or BACKWARD
				
					if(controller.velocity.z>0){
						
						// A run clip is only started when no run or turning clip from this axis is
						// playing and no slowdown is in progress. Lateral clips are instead handed
						// to the turning clips below.
						if(!ex_SpriteAnimation.IsPlaying("run_L_to_back") && !ex_SpriteAnimation.IsPlaying("run_R_to_back") && !ex_SpriteAnimation.IsPlaying("run_L")
							&& !ex_SpriteAnimation.IsPlaying("run_R") && !ex_SpriteAnimation.IsPlaying("run_backward") && !playing_slowdown){
							// Start Back
							
							ex_SpriteAnimation.Play("run_backward");
							is_playing=true;
							
							was_walking=false;
							
							stopped=false;
						}
						
						if(ex_SpriteAnimation.IsPlaying("run_L")){
							//Change To Back Left
							
							ex_SpriteAnimation.Play("run_L_to_back");
							is_playing=true;
							stopped=false;
							
						}
						
						if(ex_SpriteAnimation.IsPlaying("run_R")){
							//Change To Back Right
							
							ex_SpriteAnimation.Play("run_R_to_back");
							is_playing=true;
							stopped=false;
							
						}
					
					}
					else{
						
						if(!ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_R") && !ex_SpriteAnimation.IsPlaying("run_R")
							&& !ex_SpriteAnimation.IsPlaying("run_forward") && !playing_slowdown){
							//Start Forward
							
							ex_SpriteAnimation.Play("run_forward");
							is_playing=true;
							
							was_walking=false;
							
							stopped=false;
						}
						
						if(ex_SpriteAnimation.IsPlaying("run_R")){
							//Change To Forward
							
							ex_SpriteAnimation.Play("run_45R_to_forward");
							is_playing=true;
							
							stopped=false;
						}
						
					}
					
				}
				else if(Mathf.Abs(controller.velocity.z)/Mathf.Abs(controller.velocity.x)<=1.7f){
					//LEFT / right
					
					if(controller.velocity.x>0){
						
						// When run_forward is playing, the turn clip goes first. The start test
						// below excludes that clip, so run_R waits until the turn ends.
						if(ex_SpriteAnimation.IsPlaying("run_forward")){
							//Change to R
							
							ex_SpriteAnimation.Play("run_forward_to_R");
							
							is_playing=true;
							
							stopped=false;
						}
						
						if(!ex_SpriteAnimation.IsPlaying("run_45R_to_forward") && !ex_SpriteAnimation.IsPlaying("run_forward_to_R") 
							&& !ex_SpriteAnimation.IsPlaying("run_forward") && !ex_SpriteAnimation.IsPlaying("run_R") && !playing_slowdown){
							
							ex_SpriteAnimation.Play("run_R");
							// Lateral runs mark top speed at once, so their slowdown can fire even
							// if the threshold was never passed.
							top_speed_reached=true;
							
							is_playing=true;
							
							was_walking=false;
							
							stopped=false;
						}
						
					}
					else{
						//LEFT
				
						if(ex_SpriteAnimation.IsPlaying("run_forward")){
							//Change to L
							
							ex_SpriteAnimation.Play("run_forward_to_L");
							
							is_playing=true;
							
							stopped=false;
						}
						
						if(ex_SpriteAnimation.IsPlaying("run_backward")){
							//Change to L
							
							ex_SpriteAnimation.Play("run_back_to_L");
							
							is_playing=true;
							
							stopped=false;
						}
						
						if(!ex_SpriteAnimation.IsPlaying("run_forward_to_L") && !ex_SpriteAnimation.IsPlaying("run_back_to_L") 
							&& !ex_SpriteAnimation.IsPlaying("run_forward") && !ex_SpriteAnimation.IsPlaying("run_L") && !playing_slowdown){
							
							ex_SpriteAnimation.Play("run_L");
							top_speed_reached=true;
							
							is_playing=true;
							
							was_walking=false;
							
							stopped=false;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// The brain's headshot flag picks the headshot clip over die. Both cases play the die voice.
	/// </summary>
	public void PlayDead () {
		if(brain_script.headshot){
			ex_SpriteAnimation.Play("headshot");
			voice.PlayVoice("die");
		}
		else{
			ex_SpriteAnimation.Play("die");
			voice.PlayVoice("die");
		}
		
	}
}
