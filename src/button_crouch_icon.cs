/*
 * Every frame this shows either the crouch icon or the stand icon, based on the local height of
 * the player's controlfreakA child. A height of 1 or less counts as crouching, and both icon
 * objects are assigned in the inspector.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_crouch_icon : MonoBehaviour
{
    public GameObject player;
    public GameObject crouch;
    public GameObject stand;
    public virtual void Start()
    {
        player = GameObject.Find("Player/controlfreakA");
    }
    public virtual void Update()
    {
        if (player.transform.localPosition.y <= 1)
        {
            stand.SetActive(false);
            crouch.SetActive(true);
        }
        else
        {
            stand.SetActive(true);
            crouch.SetActive(false);
        }
    }
}
