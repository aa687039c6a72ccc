/*
 * Each click flips debugs_on and sets debugs_node active to match, so clicks alternate between
 * showing and hiding the node.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_showdebugs : MonoBehaviour
{
    public GameObject debugs_node;
    public bool debugs_on = false;

    public virtual void OnClick()
    {
        // debugs_on starts false and is the only state checked, so the first click always shows
        // the node, whatever its state in the scene.
        if (!debugs_on)
        {
            debugs_on = true;
            debugs_node.SetActive(true);
        }
        else
        {
            debugs_on = false;
            debugs_node.SetActive(false);
        }
    }
}
