/*
 * Grenade-lobbing variant of the path sniper gun. It keeps the same component lookup, crouch
 * offsets, flare and two-second TurretShoot delay. The launch force, however, grows with the
 * squared distance to the target and adds a fixed upward push and spin.
 */
using UnityEngine;
using System.Collections;

public class enemy_gun_Sniper_PATH_grenade : MonoBehaviour
{
	public GameObject target;

    public Transform bulletPrefab;
    public Transform muzzleflash;
    public object faireFeu;
    public float cadence = 4;

    public AudioClip gunshot;
    
    public float time_wait = 0.8f;
    public float time_wait_count;
    private float actual_time_wait;
    private Vector3 adjusted_vector;

    public float normalSpread = 0.05f;
    private float actualSpread;
    private bool can_fire;
	public sniper_control brain;
	public Rigidbody controller;
	public anim_player_Sniper_PATH anim;

	public float distance;
	public GameObject sniper_flare;
	
    public void Start()
    {
       
	   	audio.clip = gunshot;
		
	
		controller = (Rigidbody)transform.root.GetComponent(typeof(Rigidbody));

		brain = (sniper_control)transform.root.GetComponent(typeof(sniper_control));

		anim = (anim_player_Sniper_PATH)transform.parent.GetComponent(typeof(anim_player_Sniper_PATH));
     

       
        actualSpread = normalSpread;
    
		actual_time_wait = time_wait;
		
		if(target == null)
		target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
       

    }


    public void Update()
    {

		// sqrMagnitude skips the square root, so this holds the squared distance; doubling the
		// range quadruples the launch force below.
		distance =   (transform.position - target.transform.position).sqrMagnitude;

	if (anim.is_crouching)
	{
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
			sniper_flare.SetActive(true);
		}
			else
			{
			can_fire = false;
			
			sniper_flare.SetActive(false);
			}

	
        transform.LookAt(target.transform);

        var chrono = Time.time;
		

         if((chrono % cadence) != 0) 
		StartCoroutine(TurretShoot(chrono));
	

	
	if(brain.is_dead)
			sniper_flare.SetActive(false);
    }

	public IEnumerator TurretShoot(object chrono)
    {

	yield return new WaitForSeconds(2);


        // Firing also requires a live sniper and an unfinished mission.
        if (time_wait_count <= 0 &&  can_fire && brain.is_dead == false && Stuff.mission_complete == false) {
            audio.Play();

			if (controller.velocity.z == 0)
			{
			Transform bullet = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			Physics.IgnoreLayerCollision(12, 14, true);
            adjusted_vector = transform.forward + new Vector3((1 - (2 * Random.value)) * actualSpread, (1 - (2 * Random.value)) * actualSpread, 0);
			// No speed factor is used here. A target 20 units away gives 400 / 1.1, about 364
			// times the aim direction, plus 300 straight up to arc the grenade.
			bullet.rigidbody.AddForce(adjusted_vector * distance / 1.1f + new Vector3(0, 300, 0));

			// Applies a fixed spin of -300 about the world x axis.
			bullet.rigidbody.AddTorque(-300, 0, 0);

			Instantiate(muzzleflash, transform.position, transform.rotation);
			}
			faireFeu = chrono;
            
            // The cooldown becomes actual_time_wait plus 0 or 1 second, since the int overload of
            // Random.Range excludes 2.
            time_wait_count = actual_time_wait + Random.Range(0,2);

        }
	

        else
		time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
   


    }

	
}
