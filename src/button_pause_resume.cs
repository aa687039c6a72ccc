/*
 * Resumes through UnPause on the pause button, which is found by scene path at Awake, so resuming
 * here runs the same restore-and-save steps as the pause button.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_pause_resume : MonoBehaviour
{
    public button_pause pausebutton;
    public virtual void Awake()
    {
        pausebutton = (button_pause)GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause").GetComponent(typeof(button_pause));
    }
    public virtual void OnClick()
    {
        pausebutton.UnPause();
    }
}
