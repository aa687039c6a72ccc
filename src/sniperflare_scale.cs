/*
 * Keeps the flare at a constant size on screen by scaling it with the height of the camera's view
 * at the flare's distance.
 */
using UnityEngine;

[System.Serializable]
public class sniperflare_scale : MonoBehaviour {


	public Camera playercamera;
	public GameObject flare;
	public float distance;
	public float frustumHeight;

	public virtual void Start () {
		playercamera = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam").GetComponent<Camera>();
		flare = this.gameObject;
	}

	public virtual void Update () {
		distance = Vector3.Distance(playercamera.transform.position,flare.transform.position);
		// Frustum height at that distance; e.g. 100 units away with a 60° field of view gives
		// 2·100·tan 30° ≈ 115.5, so the scale becomes about 1.15.
		frustumHeight = ((2.0f * distance) * Mathf.Tan(playercamera.fieldOfView * 0.5f* Mathf.Deg2Rad));
		flare.transform.localScale = new Vector2(frustumHeight*0.01f,frustumHeight*0.01f);
	}
}
