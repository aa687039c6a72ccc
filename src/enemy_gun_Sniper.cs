/*
 * Sniper version of the enemy gun: it follows a target, shifts and steadies while its anim reports
 * crouching, and fires only while its CharacterController is not moving. Start does not look up
 * brain, controller or anim, so they must be assigned before the first Update. Each TurretShoot
 * coroutine waits two seconds, then a mode-based delay, before it checks the cooldown.
 */
using UnityEngine;
using System.Collections;

public class enemy_gun_Sniper : MonoBehaviour
{
	public GameObject target;

    public Transform bulletPrefab;
    public Transform muzzleflash;
    public float speed = 1000;
    public object faireFeu;
    public float cadence = 4;

    public AudioClip gunshot;
    
    public float time_wait = 0.8f;
    private float time_wait_count;
    private float actual_time_wait;
    private Vector3 adjusted_vector;

    public float normalSpread = 0.05f;
    private float actualSpread;
    private bool can_fire;
	public Brain_Sniper brain;
	public CharacterController controller;
	public anim_player_Sniper anim;
	
    public void Start()
    {
       
	   	audio.clip = gunshot;

        


        actualSpread = normalSpread;
    
		// Adds up to 1.5 seconds of random delay per gun. time_wait_count itself starts at zero,
		// so the first qualifying coroutine can fire.
		actual_time_wait = time_wait  + Random.Range(0,1.5f);;
		
		if(target == null)
		target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
       

    }


    public void Update()
    {
	if (anim.is_crouching)
	{
		// Crouching moves the gun to a lower local position and halves the spread, so 0.05 becomes
		// 0.025.
		transform.localPosition = new Vector3(0.207f, -0.429f, 0f);
		actualSpread = normalSpread * 0.5f;
	}
	
	else if (anim.is_crouching == false)
	{
		transform.localPosition = new Vector3(0.128f, 0.14f, 0f);
		actualSpread = normalSpread;
	}


	if ( controller.velocity.z == 0 && controller.velocity.x == 0)
		{
			can_fire = true;
		}
			else
			can_fire = false;

	
        transform.LookAt(target.transform);

        var chrono = Time.time;
		

         if((chrono % cadence) != 0) 
		StartCoroutine(TurretShoot(chrono));


    }

	public IEnumerator TurretShoot(object chrono)
    {

		yield return new WaitForSeconds(2);
		aiStates_Sniper state = brain.current_mode;

	switch(state)
			{

		case aiStates_Sniper.Blitzing:

				// Blitzing and Attacking both refuse to fire while moving, and each redraws the
				// random wait.
				if ( controller.velocity.z == 0 && controller.velocity.x == 0)
				{
				yield return new WaitForSeconds(1);
				actual_time_wait = time_wait + Random.Range(0,1.5f);
				actualSpread = anim.is_crouching ? normalSpread * 0.5f : normalSpread;
				can_fire = true;
				
				}
					else
					can_fire = false;

				break;

		case aiStates_Sniper.Attacking:

				if ( controller.velocity.z == 0 && controller.velocity.x == 0)
				{
				yield return new WaitForSeconds(1);
				actual_time_wait = time_wait + Random.Range(0,1.5f);
				actualSpread = anim.is_crouching ? normalSpread * 0.5f : normalSpread;
				can_fire = true;
				
				}
					else
					can_fire = false;

				break;

		case aiStates_Sniper.Suppressing:

				yield return new WaitForSeconds(1.6f);
				actualSpread = anim.is_crouching ? normalSpread * 0.5f : normalSpread;
				can_fire = true;
				break;

		case aiStates_Sniper.Cover:

				can_fire = false;
				break;

		case aiStates_Sniper.Dead:

				can_fire = false;
				break;
		default:

				yield break;

		}
        

        if (time_wait_count <= 0 && can_fire && brain.current_mode != aiStates_Sniper.Cover && brain.is_dead == false && Stuff.mission_complete == false && Stuff.paused == false) {
            audio.Play();

			// Only zero forward speed spawns the bullet; otherwise the shot sound plays without
			// one.
			if (controller.velocity.z == 0)
			{
			Transform bullet = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			Physics.IgnoreLayerCollision(12, 14, true);
             adjusted_vector = transform.forward + new Vector3((1 - (2 * Random.value)) * actualSpread, (1 - (2 * Random.value)) * actualSpread, 0);
            bullet.rigidbody.AddForce(adjusted_vector * speed);

			Instantiate(muzzleflash, transform.position, transform.rotation);
			}
			faireFeu = chrono;
            
            // The random extra is added a second time here: with time_wait 0.8 the cooldown lands
            // between 0.8 and 3.8 seconds.
            time_wait_count = actual_time_wait  + Random.Range(0,1.5f);

        }
	

        else
		time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
   


    }

	
	
}
