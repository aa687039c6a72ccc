/*
 * Shotgun version of the enemy gun. It uses the same Brain-driven modes, delays and cooldown, but
 * each shot spawns projectileCount bullets at once, each with its own random spread, plus one
 * muzzle flash. Awake finds the player's health so that firing stops once it reaches zero. Start
 * looks up the parent CharacterController and Brain and the shoot_from and muzzle_from children.
 */
using UnityEngine;
using System.Collections;

public class enemy_gun_shotgun : MonoBehaviour
{
	public GameObject target;

    public Transform bulletPrefab;
    public Transform muzzleflash;
	public Transform bullet_loaded;
	public Transform muzzle_loaded;
	public Transform blank;
	public bool unloaded;
    public float speed = 1000;
    public float faireFeu;
    public float cadence = 4;

    public AudioClip gunshot;
    
    public float time_wait = 0.8f;
    private float time_wait_count;
    private float actual_time_wait;

	private Brain brain;
    private Vector3 adjusted_vector;

    public float normalSpread = 0.05f;
    private float actualSpread;
    private bool can_fire;
	public CharacterController controller;
	public Transform startposition;
	public Transform muzzle_position;
	public PlayerHealth player_health;
	public int projectileCount = 5;


	public void Awake()
	{
		player_health = (PlayerHealth)GameObject.Find("Player").GetComponent(typeof (PlayerHealth));

	}


    public void Start()
    {
       
	   	audio.clip = gunshot;
		controller = (CharacterController)transform.parent.GetComponent(typeof(CharacterController));
		brain = (Brain)transform.parent.GetComponent(typeof(Brain));
        

       
        actualSpread = normalSpread;
		 
		startposition = transform.Find("shoot_from");
		muzzle_position = transform.Find("muzzle_from");
		actual_time_wait = time_wait;

		if(target == null)
		target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
        // A random starting cooldown of 0 to 1 second staggers the guns.
        time_wait_count = Random.value;
		
		bullet_loaded = bulletPrefab;
		muzzle_loaded = muzzleflash;
    }


    public void Update()
    {

		// Outside Blitzing, TurretShoot is left to set can_fire.
		if (brain.current_mode == aiStates.Blitzing)
		{
		if ( controller.velocity.z == 0 && controller.velocity.x == 0)
		{
			can_fire = true;
		}
			else
			can_fire = false;
		}

        transform.LookAt(target.transform);

        var chrono = Time.time;
		

         if((chrono % cadence) != 0) 
		StartCoroutine(TurretShoot(chrono));


    }

	public IEnumerator TurretShoot(object chrono)
    {


		aiStates state = brain.current_mode;

	switch(state)
			{

		case aiStates.Blitzing:

				if ( controller.velocity.z == 0 && controller.velocity.x == 0)
				{
				yield return new WaitForSeconds(0.2f);
				actual_time_wait = time_wait * 0.75f;
				// Blitzing at a standstill doubles the spread, so with a base of 0.05 each pellet
				// can stray up to 0.1 per axis.
				actualSpread = normalSpread * 2;
				can_fire = true;
				
				}
					else
					can_fire = false;

				break;

		case aiStates.Attacking:

				yield return new WaitForSeconds(1);
				actual_time_wait = time_wait;
				actualSpread = normalSpread;
				can_fire = true;
				break;

		case aiStates.Suppressing:

				yield return new WaitForSeconds(1.6f);
				actualSpread = normalSpread;
				can_fire = true;
				// Suppressing keeps whatever actual_time_wait the last mode set.
				break;

		case aiStates.Cover:

				can_fire = false;
				break;

		case aiStates.Dead:

				can_fire = false;
				break;
		default:

				yield break;

		}
        

       

        

        // Cover and Dead set can_fire to false, so they fall through to the countdown branch;
        // every other check here must also pass for a volley.
        if (time_wait_count <= 0 && can_fire && brain.current_mode != aiStates.Cover && brain.is_dead == false && Stuff.mission_complete == false && Stuff.paused == false && player_health.health > 0) {
            audio.Play();

			if (controller.velocity.z < 11 && !Stuff.paused)
			{
				// Each pellet draws its own offsets, so the volley spreads out; with
				// projectileCount at 0 only the sound and flash remain.
				for(int u=0; u < projectileCount; u++)
				{
				Transform bullet = (Transform)Instantiate(bullet_loaded, startposition.position, transform.rotation);
				// Turns off collisions within layer 12 as well as between layers 12 and 14, as a
				// global physics setting.
				Physics.IgnoreLayerCollision(12, 12, true);
				Physics.IgnoreLayerCollision(12, 14, true);

				adjusted_vector = transform.forward + new Vector3((1 - (2 * Random.value)) * actualSpread, (1 - (2 * Random.value)) * actualSpread, 0);
				bullet.rigidbody.AddForce(adjusted_vector * speed);
				}

			Instantiate(muzzle_loaded, muzzle_position.position, transform.rotation);
			}
			faireFeu = (float)chrono;
            // The cooldown resets once per volley, not once per pellet.
            time_wait_count = actual_time_wait;


        }
	

        else
		if(!Stuff.paused)
		time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
   


    }

	/// <summary>
	/// After one second, restores the loaded bullet and flash to the prefabs and sets the audio to
	/// full volume.
	/// </summary>
	public IEnumerator Reload()
	{

		yield return new WaitForSeconds(1);
	   bullet_loaded = bulletPrefab;
	   muzzle_loaded = muzzleflash;
	   audio.volume = 1;


	}


}
