/*
 * Each frame, shows or hides its own subtitle label by scaling it, and blanks the text time_wait
 * seconds after the latest new subtitle.
 */
using System;
using UnityEngine;

[Serializable]
public class subtitle_cleaner : MonoBehaviour
{
	public UILabel subtitle;

	public Transform subtitle_transform;

	public float time_wait;

	private float time_wait_count;

	public subtitle_cleaner()
	{
		time_wait = 2.5f;
	}

	public virtual void Start()
	{
		subtitle = (UILabel)GetComponent(typeof(UILabel));
		subtitle_transform = transform;
	}

	public virtual void Update()
	{
		// An x scale of 0 means hidden and 38 means shown. The exact float compares work because
		// only these values are ever assigned.
		if (Stuff.subtitles_on && subtitle_transform.localScale.x == 0f && !Stuff.paused)
		{
			subtitle_transform.localScale = new Vector2(38f, 40f);
		}
		if (!Stuff.subtitles_on && subtitle_transform.localScale.x == 38f)
		{
			subtitle_transform.localScale = new Vector2(0f, 0f);
		}
		if (subtitle_transform.localScale.x == 38f && Stuff.paused)
		{
			subtitle_transform.localScale = new Vector2(0f, 0f);
		}
		if (Stuff.new_subtitle)
		{
			Stuff.new_subtitle = false;
			time_wait_count = time_wait;
		}
		// With the default 2.5, the text clears 2.5 seconds after Stuff.new_subtitle is set, and
		// is then cleared every frame until the next subtitle arrives.
		time_wait_count = Mathf.Max(0f, time_wait_count - Time.deltaTime);
		if (time_wait_count <= 0f)
		{
			subtitle.text = string.Empty;
		}
	}
}
