/*
 * Path-following sniper gun that takes its Rigidbody and sniper_control from the root object and
 * its crouch state from its parent. It shows sniper_flare while the body is stationary and aims at
 * the target every frame. It fires through TurretShoot coroutines that wait two seconds and then
 * check the cooldown, with no mode switch.
 */
using UnityEngine;
using System.Collections;

public class enemy_gun_Sniper_PATH : MonoBehaviour
{
	public GameObject target;

    public Transform bulletPrefab;
    public Transform muzzleflash;
    public float speed = 1000;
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
			// The flare is shown whenever the gun can fire, which is only when the root Rigidbody
			// has no horizontal velocity.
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
	

	

	
		// This runs after the movement check, so a dead sniper hides the flare even when standing
		// still.
		if(brain.is_dead)
			sniper_flare.SetActive(false);


    }

	public IEnumerator TurretShoot(object chrono)
    {
	yield return new WaitForSeconds(2);


        // can_fire is read two seconds after the coroutine started, so it reflects the movement
        // state at that later time.
        if (time_wait_count <= 0 && can_fire && brain.is_dead == false && Stuff.mission_complete == false) {
            audio.Play();

			if (controller.velocity.z == 0)
			{
			Transform bullet = (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			Physics.IgnoreLayerCollision(12, 14, true);
             adjusted_vector = transform.forward + new Vector3((1 - (2 * Random.value)) * actualSpread, (1 - (2 * Random.value)) * actualSpread, 0);
            bullet.rigidbody.AddForce(adjusted_vector * speed);

			Instantiate(muzzleflash, transform.position, transform.rotation);
			}
			faireFeu = chrono;
            
            // Random.Range with int arguments excludes the maximum, so this adds 0 or 1 whole
            // second: a time_wait of 0.8 gives 0.8 or 1.8.
            time_wait_count = actual_time_wait + Random.Range(0,2);

        }
	

        else
		time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
   


    }

	
	
}
