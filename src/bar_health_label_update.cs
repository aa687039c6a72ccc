/*
 * Finds the UILabel on its own object at start and then writes a fixed string into it on every
 * frame.
 */
using System;
using UnityEngine;
[Serializable()]
public class bar_health_label_update : MonoBehaviour
{
    public UILabel label;
    public virtual void Start()
    {
        label = (UILabel)GetComponent(typeof(UILabel));
    }
    public virtual void Update()
    {
        label.text = "hello";
    }
}
