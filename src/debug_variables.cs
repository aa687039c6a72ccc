/*
 * Holds a UILabel reference and runs no logic in Start or Update.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_variables : MonoBehaviour
{
    public UILabel thistext;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
