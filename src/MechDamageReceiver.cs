/*
 * Tracks an enemy mech's hit points and strips its weapons in stages as damage lands, then plays a
 * timed death sequence. ApplyDamage lowers hitPoints and, as each threshold is crossed, removes
 * one randomly chosen part not yet removed. At zero it marks the mech dead and starts
 * DelayedDetonate. DelayedDetonate runs upper-body explosions and broadcasts Detonate, which runs
 * lower-body explosions, starts slomo, spawns the wreck and grants kill rewards to Stuff before
 * destroying the object. previous_destroyed and stage_of_destruction persist between hits, so each
 * stage fires only once.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class MechDamageReceiver : MonoBehaviour
{
	public float hitPoints;

	private float half_health;

	public float xp_earn;

	public float money_earn;

	public Transform deathEffect;

	public float effectDelay;

	public Rigidbody deadReplacement;

	[HideInInspector]
	public GameObject playerObject;

	public bool useHitEffect;

	public ParticleEmitter smoke;

	public MechSpawner_script mech_spawner;

	public mech_control mechcontrol;

	public Transform half_explosion;

	public bool half_explosion_exploded;

	public Transform chest_explode;

	public Transform hips_explode;

	/// <summary>
	/// Set when the death sequence starts, so that the death branch in ApplyDamage cannot start it
	/// a second time.
	/// </summary>
	public bool is_dead;

	public GameObject cam_anim;

	public Transform right_gun;

	public Transform left_gun;

	public GameObject right_gun_shooter;

	public GameObject left_gun_shooter;

	public Transform right_rockets;

	public Transform left_rockets;

	public GameObject right_rockets_shooter;

	public GameObject left_rockets_shooter;

	public bool destroyed_right_gun;

	public bool destroyed_left_gun;

	public bool destroyed_right_rockets;

	public bool destroyed_left_rockets;

	/// <summary>
	/// Index of the last part picked, from 0 to 3: 0 is the right gun, 1 the left gun, 2 the right
	/// rockets and 3 the left rockets, matching the switch cases.
	/// </summary>
	public int part_to_destroy;

	/// <summary>
	/// Counts the thresholds already crossed, from 0 to 4. Each stage block requires the previous
	/// value, so a stage runs once even if later hits stay below its threshold.
	/// </summary>
	public int stage_of_destruction;

	/// <summary>
	/// One flag per part index, set when a stage picks that part. Later picks re-roll until they
	/// land on an unmarked index.
	/// </summary>
	public bool[] previous_destroyed;

	/// <summary>
	/// Positions where the death sequence spawns explosions, for the upper and lower body
	/// respectively.
	/// </summary>
	public Transform[] multiexplode_top;

	public Transform[] multiexplode_bottom;

	public bool top_explode;

	public bool bottom_explode;

	/// <summary>
	/// These defaults are set before serialized inspector values are applied. previous_destroyed
	/// has one slot per removable part.
	/// </summary>
	public MechDamageReceiver()
	{
		hitPoints = 1000f;
		useHitEffect = true;
		previous_destroyed = new bool[4];
		multiexplode_top = new Transform[5];
		multiexplode_bottom = new Transform[5];
	}

	public virtual void Start()
	{
		half_health = hitPoints / 2f;
		// Smoke stays off until the second destruction stage turns it on.
		smoke.emit = false;
		// Both lookups go by name or path, so the spawner object and the camera node must exist in
		// the scene when Start runs.
		mech_spawner = (MechSpawner_script)GameObject.Find("_SuperSpawner").GetComponent(typeof(MechSpawner_script));
		mechcontrol = (mech_control)GetComponent(typeof(mech_control));
		cam_anim = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode");
	}

	/// <summary>
	/// Arr[0] is the damage amount, converted to float. If Arr[1] equals a boxed true, the player
	/// plays its hit effect; this runs before the hit-point check, so hits on a dead mech still
	/// show it.
	/// </summary>
	public virtual void ApplyDamage(object[] Arr)
	{
		if (object.Equals(Arr[1], true))
		{
			if (!playerObject)
			{
				playerObject = GameObject.FindWithTag("Player");
			}
			if (useHitEffect)
			{
				playerObject.BroadcastMessage("HitEffect");
			}
		}
		// Once hitPoints is at or below zero, further damage is ignored.
		if (hitPoints <= 0f)
		{
			return;
		}
		hitPoints -= Convert.ToSingle(Arr[0]);
		// The thresholds at 15000, 10000, 5000 and 2000 are checked in sequence within one call,
		// so a large hit can pass several stages at once. For example, 16000 hit for 7000 leaves
		// 9000, which runs stage 1 and then stage 2 in the same call.
		if (hitPoints < 15000f && stage_of_destruction == 0)
		{
			stage_of_destruction = 1;
			// Integer Random.Range excludes its maximum, so this yields 0 to 3.
			part_to_destroy = UnityEngine.Random.Range(0, 4);
			previous_destroyed[part_to_destroy] = true;
			switch (part_to_destroy)
			{
			case 0:
				// Zero scale hides the part. The destroyed_ flag makes the explosion and the
				// shooter removal happen only once per part.
				right_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_gun.position, transform.rotation);
					destroyed_right_gun = true;
					UnityEngine.Object.Destroy(right_gun_shooter);
				}
				break;
			case 1:
				left_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_gun.position, transform.rotation);
					destroyed_left_gun = true;
					UnityEngine.Object.Destroy(left_gun_shooter);
				}
				break;
			case 2:
				right_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_rockets.position, transform.rotation);
					destroyed_right_rockets = true;
					UnityEngine.Object.Destroy(right_rockets_shooter);
				}
				break;
			case 3:
				left_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_rockets.position, transform.rotation);
					destroyed_left_rockets = true;
					UnityEngine.Object.Destroy(left_rockets_shooter);
				}
				break;
			}
		}
		if (hitPoints < 10000f && stage_of_destruction == 1)
		{
			stage_of_destruction = 2;
			// This loop re-rolls until it finds a part not yet taken. At least one part is still
			// free at this stage, so the loop ends.
			do
			{
				part_to_destroy = UnityEngine.Random.Range(0, 4);
			}
			while (previous_destroyed[part_to_destroy]);
			previous_destroyed[part_to_destroy] = true;
			switch (part_to_destroy)
			{
			case 0:
				right_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_gun.position, transform.rotation);
					destroyed_right_gun = true;
					UnityEngine.Object.Destroy(right_gun_shooter);
				}
				break;
			case 1:
				left_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_gun.position, transform.rotation);
					destroyed_left_gun = true;
					UnityEngine.Object.Destroy(left_gun_shooter);
				}
				break;
			case 2:
				right_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_rockets.position, transform.rotation);
					destroyed_right_rockets = true;
					UnityEngine.Object.Destroy(right_rockets_shooter);
				}
				break;
			case 3:
				left_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_rockets.position, transform.rotation);
					destroyed_left_rockets = true;
					UnityEngine.Object.Destroy(left_rockets_shooter);
				}
				break;
			}
			// Smoke starts at stage two and is not turned off again in this method.
			smoke.emit = true;
		}
		if (hitPoints < 5000f && stage_of_destruction == 2)
		{
			stage_of_destruction = 3;
			do
			{
				part_to_destroy = UnityEngine.Random.Range(0, 4);
			}
			while (previous_destroyed[part_to_destroy]);
			previous_destroyed[part_to_destroy] = true;
			switch (part_to_destroy)
			{
			case 0:
				right_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_gun.position, transform.rotation);
					destroyed_right_gun = true;
					UnityEngine.Object.Destroy(right_gun_shooter);
				}
				break;
			case 1:
				left_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_gun.position, transform.rotation);
					destroyed_left_gun = true;
					UnityEngine.Object.Destroy(left_gun_shooter);
				}
				break;
			case 2:
				right_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_rockets.position, transform.rotation);
					destroyed_right_rockets = true;
					UnityEngine.Object.Destroy(right_rockets_shooter);
				}
				break;
			case 3:
				left_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_rockets.position, transform.rotation);
					destroyed_left_rockets = true;
					UnityEngine.Object.Destroy(left_rockets_shooter);
				}
				break;
			}
		}
		// Stage four removes no part and only spawns an explosion at the chest.
		if (hitPoints < 2000f && stage_of_destruction == 3)
		{
			stage_of_destruction = 4;
			UnityEngine.Object.Instantiate(half_explosion, chest_explode.position, transform.rotation);
		}
		if (hitPoints <= 0f && !is_dead)
		{
			// Reaching zero means every threshold has been crossed, so stages one to three have
			// already marked three distinct parts, at the latest earlier in this same call. The
			// loop therefore always lands on the one remaining part.
			do
			{
				part_to_destroy = UnityEngine.Random.Range(0, 4);
			}
			while (previous_destroyed[part_to_destroy]);
			previous_destroyed[part_to_destroy] = true;
			switch (part_to_destroy)
			{
			case 0:
				right_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_gun.position, transform.rotation);
					destroyed_right_gun = true;
					UnityEngine.Object.Destroy(right_gun_shooter);
				}
				break;
			case 1:
				left_gun.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_gun)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_gun.position, transform.rotation);
					destroyed_left_gun = true;
					UnityEngine.Object.Destroy(left_gun_shooter);
				}
				break;
			case 2:
				right_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_right_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, right_rockets.position, transform.rotation);
					destroyed_right_rockets = true;
					UnityEngine.Object.Destroy(right_rockets_shooter);
				}
				break;
			case 3:
				left_rockets.localScale = new Vector3(0f, 0f, 0f);
				if (!destroyed_left_rockets)
				{
					UnityEngine.Object.Instantiate(half_explosion, left_rockets.position, transform.rotation);
					destroyed_left_rockets = true;
					UnityEngine.Object.Destroy(left_rockets_shooter);
				}
				break;
			}
			// Enables the first ParticleEmitter found on this object or its children, which can
			// include smoke itself.
			ParticleEmitter particleEmitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
			if (particleEmitter)
			{
				particleEmitter.emit = true;
			}
			is_dead = true;
			StartCoroutine_Auto(DelayedDetonate());
		}
	}

	/// <summary>
	/// Removes whichever gun shooters still exist and spawns six upper explosions 0.17 seconds
	/// apart. It then hides the chest, plays the death effect and camera shake, and broadcasts
	/// Detonate to this object and its children. The rocket shooters are not touched here.
	/// </summary>
	public virtual IEnumerator DelayedDetonate()
	{
		if (left_gun_shooter)
		{
			UnityEngine.Object.Destroy(left_gun_shooter);
		}
		if (right_gun_shooter)
		{
			UnityEngine.Object.Destroy(right_gun_shooter);
		}
		int i = 0;
		while (i < 6)
		{
			UnityEngine.Object.Instantiate(half_explosion, multiexplode_top[UnityEngine.Random.Range(0, multiexplode_top.Length)].position, transform.rotation);
			yield return new WaitForSeconds(0.17f);
			i++;
		}
		chest_explode.localScale = new Vector3(0f, 0f, 0f);
		UnityEngine.Object.Instantiate(deathEffect, chest_explode.position, transform.rotation);
		cam_anim.animation.Play("camshake_tankshell");
		BroadcastMessage("Detonate");
	}

	/// <summary>
	/// Second half of the death sequence: five lower explosions with slomo started partway through,
	/// then the wreck, the rewards and five more explosions, and finally the object is destroyed.
	/// </summary>
	public virtual IEnumerator Detonate()
	{
		int i = 0;
		while (i < 5)
		{
			UnityEngine.Object.Instantiate(half_explosion, multiexplode_bottom[UnityEngine.Random.Range(0, 5)].position, transform.rotation);
			yield return new WaitForSeconds(0.17f);
			// After this point, eight more waits of 0.17 remain, or 1.36 scaled seconds. That is
			// longer than slomo's 1.2, so timeScale is back at 1 before Destroy stops this
			// object's coroutines.
			if (i == 1)
			{
				StartCoroutine_Auto(slomo());
			}
			i++;
		}
		UnityEngine.Object.Instantiate(deathEffect, hips_explode.position, transform.rotation);
		cam_anim.animation.Play("camshake_tankshell");
		// The wreck inherits this body's linear and angular velocity so that its motion carries
		// on.
		if (deadReplacement)
		{
			Rigidbody dead = (Rigidbody)UnityEngine.Object.Instantiate(deadReplacement, transform.position, transform.rotation);
			dead.rigidbody.velocity = rigidbody.velocity;
			dead.angularVelocity = rigidbody.angularVelocity;
		}
		ParticleEmitter particleEmitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
		if (particleEmitter)
		{
			particleEmitter.emit = false;
			// Unparenting keeps the emitter alive after the Destroy at the end, and with emission
			// off, its existing particles play out without new ones.
			particleEmitter.transform.parent = null;
		}
		Stuff.level_kills++;
		Stuff.level_vehicle_kills++;
		// Rewards are added as floats and truncated to int; for example, 100 plus an xp_earn of
		// 12.7 stores 112.
		Stuff.level_xp = (int)(Stuff.level_xp + xp_earn);
		Stuff.level_money_earned = (int)(Stuff.level_money_earned + money_earn);
		if (Stuff.mission_type == "DEFEND")
		{
			Stuff.defend_kills++;
		}
		// Outside DEFEND missions, a kill frees the spawner path slot this mech used and lowers
		// the live enemy count. In DEFEND missions only defend_kills changes.
		if (Stuff.mission_type != "DEFEND")
		{
			mech_spawner.path_occupied[mechcontrol.path_ID] = false;
			mech_spawner.enemy_amount--;
		}
		int j = 0;
		while (j < 5)
		{
			UnityEngine.Object.Instantiate(half_explosion, multiexplode_bottom[UnityEngine.Random.Range(0, 5)].position, transform.rotation);
			yield return new WaitForSeconds(0.17f);
			j++;
		}
		// Zero scale hides the mech for the final effect just before the object is removed.
		transform.localScale = new Vector3(0f, 0f, 0f);
		UnityEngine.Object.Instantiate(deathEffect, hips_explode.position, transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// Eases the global Time.timeScale from 0.9 down to 0.2 and back up to 1. WaitForSeconds counts
	/// scaled time, so each real step lasts longer; the 0.2 second hold at scale 0.2 takes one real
	/// second.
	/// </summary>
	public virtual IEnumerator slomo()
	{
		Time.timeScale = 0.9f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.8f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.7f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.6f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.2f;
		yield return new WaitForSeconds(0.2f);
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.6f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.8f;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 1f;
	}
}
