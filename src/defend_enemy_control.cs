/*
 * Runs one infantry enemy in defend mode as it moves along a spline. Awake caches the damage
 * receiver and the spline mover. Start launches Init, which waits as many seconds as the mover's
 * speed value and then calls Finish if the enemy still has hit points. Update scores a kill only
 * once. A headshot takes precedence over a body kill, and despawn_enemy stops the spline and
 * destroys the object one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class defend_enemy_control : MonoBehaviour
{
	public EnemyDamageReceiver Health;
	public bool headshot;
	public bool is_dead;
	public string path_name;
	public bool last_spawn;
	public float xp_earn;
	public float money_earn;
	public SWS.splineMove SWS_splineMove;

	public virtual void Start ()
	{
		StartCoroutine(Init());
	}

	public virtual void Awake ()
	{
		Health = ((transform.GetComponent(typeof(EnemyDamageReceiver))) as EnemyDamageReceiver);
		SWS_splineMove = (GetComponent(typeof(SWS.splineMove)) as SWS.splineMove);
	}

	public virtual IEnumerator Init ()
	{
		is_dead = false;
		headshot = false;
		// speed serves here as a wait time, so a speed of 20 means the enemy gets 20 seconds
		// before it counts as having got through.
		yield return new WaitForSeconds(SWS_splineMove.speed);
		if ((Health.hitPoints > 0))
			Finish();
	}

	public virtual void Update ()
	{
		if ((headshot && !is_dead))
		{
			is_dead = true;
			// A headshot kill also raises the headshot count. Apart from that it updates the same
			// counters as the body-kill branch.
			Stuff.level_headshots++;
			Stuff.level_kills++;
			Stuff.defend_kills++;
			Stuff.level_infantry_kills++;
			Stuff.level_xp += (int) xp_earn;
			Stuff.level_money_earned += (int) money_earn;
			despawn_enemy();
		}
		else if ((Health.hitPoints <= 0 && !headshot && !is_dead))
		{
			is_dead = true;
			Stuff.level_kills++;
			Stuff.defend_kills++;
			Stuff.level_infantry_kills++;
			Stuff.level_xp += (int) xp_earn;
			Stuff.level_money_earned += (int) money_earn;
			despawn_enemy();
		}
	}

	public virtual void despawn_enemy ()
	{
		SWS_splineMove.Stop();
		UnityEngine.Object.Destroy(gameObject, 1);
	}

	public virtual void Finish ()
	{
		// An enemy that got through adds its remaining hit points to current_enemy_points. It
		// still raises defend_kills, which keeps that counter equal to the number of enemies
		// spawned.
		Stuff.current_enemy_points += Health.hitPoints;
		Stuff.defend_kills++;
		if (last_spawn)
			Stuff.defend_last_enemy = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
