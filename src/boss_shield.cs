/*
 * Fades the boss shield's rim strength and inner-sphere tint by whichever is lower, the body or
 * the head health fraction.
 */
using UnityEngine;

[System.Serializable]
public class boss_shield : MonoBehaviour {
	
	public SM_TransRimShaderIrisator rim;
	public EnemyDamageReceiver health_body;
	public EnemyHeadDamageReceiver health_head;
	
	public float body_max;
	public float head_max;
	public float body_factor;
	public float head_factor;
	public float use_factor;
	
	public Transform shader1;
	public Transform shader2;
	
	public void Awake () {
		
		rim = GetComponent(typeof(SM_TransRimShaderIrisator)) as SM_TransRimShaderIrisator;
		
		health_body = transform.root.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		
		shader1 = transform.Find("shieldSphereInner1");
		shader2 = transform.Find("shieldSphereInner2");
		
	}
	
	public void Start () {
		
		
		// The hit points at Start count as full. health_head is not looked up in Awake, so it must
		// already be set on this component.
		body_max = health_body.hitPoints;
		head_max = health_head.hitPoints;
		
	}
	
	
	public void Update () {
	
		// Example: body 50/100 gives 0.5 and head 30/40 gives 0.75, so the factor is 0.5. That
		// yields rim top 1.0, bottom 0.5 and tint alpha 0.098.
		body_factor = health_body.hitPoints/body_max;
		head_factor = health_head.hitPoints/head_max;
		
		if(head_factor >= body_factor){
			use_factor = body_factor;
		}
		else{
			use_factor = head_factor;
		}
		
		rim.topStr= 2*use_factor;
		rim.botStr= use_factor;
	
		shader1.renderer.material.SetColor("_TintColor",new Color(0.141f,1f,0.89f,0.196f*use_factor));
		shader2.renderer.material.SetColor("_TintColor",new Color(0.141f,1f,0.89f,0.196f*use_factor));
	}
	
}
