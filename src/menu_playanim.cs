/*
 * On start, gets this object's exSpriteAnimation and plays its run_45R clip; the component must be
 * present.
 */
using UnityEngine;

[System.Serializable]
public class menu_playanim : MonoBehaviour {
	
	public exSpriteAnimation ex_SpriteAnimation;

	public virtual void Start () 
	{
		ex_SpriteAnimation = gameObject.GetComponent(typeof(exSpriteAnimation)) as exSpriteAnimation;
		ex_SpriteAnimation.Play("run_45R");
	}
}
