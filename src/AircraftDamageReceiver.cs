/*
 * Tracks an aircraft's health and turns it into a wreck when the health runs out. Start scales
 * hitPoints by the shared TagMan health factor and caches the spawner and the root's
 * aircraft_control, so it must run before any damage arrives. ApplyDamage takes an [amount, flag]
 * array, starts smoke below half health and, on the killing hit, schedules DelayedDetonate after
 * effectDelay. Detonate spawns the effects, credits the level counters, frees the spawner's path
 * slot, lowers its enemy count and destroys the root object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AircraftDamageReceiver : MonoBehaviour {
	public float hitPoints = 100;
	private float half_health;
	public float xp_earn;
	public float money_earn;
	public Transform deathEffect;
	
	public float effectDelay;
	
	public Rigidbody  deadReplacement;
	
	[HideInInspector]
	public GameObject playerObject;
	
	public bool useHitEffect = true;
	public ParticleEmitter smoke;
	public AircraftSpawner_script aircraft_spawner;
	public aircraft_control aircraftcontrol;

	public virtual void Start () {

        // The clamp writes back to the shared static, so every later reader sees a factor from 0.5
        // to 3; e.g. a factor of 3 turns 100 hit points into 300 and half_health into 150.
        if (TagMan.aircraft_health_factor < 0.5f){
        TagMan.aircraft_health_factor = 0.5f;
        }
        if (TagMan.aircraft_health_factor > 3){
        TagMan.aircraft_health_factor = 3;
        }
        
        hitPoints *= TagMan.aircraft_health_factor;

		half_health = hitPoints/2;
		smoke.emit = false;
		aircraft_spawner = GameObject.Find("_SuperSpawner").GetComponent(typeof(AircraftSpawner_script)) as AircraftSpawner_script;
		aircraftcontrol = ((transform.root).GetComponent(typeof(aircraft_control)) as aircraft_control);
	}
	
	public virtual void ApplyDamage (object[] Arr) {
	
		// A true second slot plays the player's hit effect, even when this aircraft is already
		// dead.
		if (object.Equals(Arr[1], true)){
			if (!playerObject)
				playerObject = GameObject.FindWithTag("Player");
	
			if (useHitEffect)
				playerObject.BroadcastMessage("HitEffect");
		}
		
		// Hits after death return here, so the detonation below is scheduled once.
		if (hitPoints <= 0)
			return;

		hitPoints -= Convert.ToSingle(Arr[0]);
		
		if (hitPoints < half_health){
			if (smoke.emit == false){
				smoke.emit = true;
			}
		}


		if (hitPoints <= 0){
			var particleEmitter = (GetComponentInChildren(typeof(ParticleEmitter)) as ParticleEmitter);

			if(particleEmitter)
				particleEmitter.emit = true;
			Invoke("DelayedDetonate", effectDelay);
		}
	}
	
	public virtual void DelayedDetonate () {
		// BroadcastMessage reaches Detonate on this object and on each of its children.
		BroadcastMessage("Detonate");
	}
	
	public virtual void Detonate () {
		if(deathEffect)
			Instantiate(deathEffect, transform.position, transform.rotation);
		if(deadReplacement) {
			var dead = (Instantiate(deadReplacement, transform.position, transform.rotation) as Rigidbody );
			// The wreck keeps the aircraft's linear and angular velocity, so it carries on along
			// the same motion.
			dead.rigidbody.velocity = rigidbody.velocity;
			dead.angularVelocity = rigidbody.angularVelocity;
		}

		var particleEmitter = (GetComponentInChildren(typeof(ParticleEmitter)) as ParticleEmitter);
		if(particleEmitter) {
			particleEmitter.emit = false;
			// Unparenting keeps the emitter out of the root's Destroy below.
			particleEmitter.transform.parent = null;
		}

		Stuff.level_kills++;
		Stuff.level_aircraft_kills++;
		Stuff.level_xp = (int)(Stuff.level_xp + xp_earn);
		Stuff.level_money_earned = (int)(Stuff.level_money_earned + money_earn);
		aircraft_spawner.path_occupied[aircraftcontrol.path_ID] = false; 
		
		aircraft_spawner.enemy_amount = aircraft_spawner.enemy_amount - 1;
		Destroy((transform.root).gameObject);
	}
}
