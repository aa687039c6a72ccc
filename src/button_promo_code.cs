/*
 * The click handler is empty, and the code label field is never read.
 */
using System;
using UnityEngine;
[Serializable()]
public class button_promo_code : MonoBehaviour
{
    public UILabel code_label;
    public virtual void OnClick()
    {
    }
}
