using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class debug_variables : MonoBehaviour
{
    public UILabel thistext = default(UILabel);

    public debug_variables()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
