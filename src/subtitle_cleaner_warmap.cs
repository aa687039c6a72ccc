/*
 * Clears the subtitle label a fixed time after the last subtitle signal. This only happens when no
 * saved data exists and the tutorial is not complete.
 */
using System;
using UnityEngine;

[Serializable]
public class subtitle_cleaner_warmap : MonoBehaviour
{
    public UILabel subtitle;

    public Transform subtitle_transform;

    public float time_wait;
    private float time_wait_count;

    public bool can_play_subtitles;

    public subtitle_cleaner_warmap()
    {
        time_wait = 2.5f;
    }

    public virtual void Start()
    {
        subtitle = GetComponent(typeof(UILabel)) as UILabel;
        subtitle_transform = transform;
        // Turns subtitles on when PlayerPrefs lacks the data_ES2 key and the tutorial is
        // incomplete. Otherwise the Inspector value of can_play_subtitles is kept.
        if (!PlayerPrefs.HasKey("data_ES2") && !Stuff.tutorial_complete)
            can_play_subtitles = true;
        if (can_play_subtitles)
        {
            Vector3 position = subtitle_transform.localPosition;
            position.y = 0;
            subtitle_transform.localPosition = position;
        }
    }

    public virtual void Update()
    {
        if (can_play_subtitles)
        {
            if (Stuff.new_subtitle)
            {
                Stuff.new_subtitle = false;
                time_wait_count = time_wait;
            }
            // Example: with time_wait 2.5, a signal resets the count to 2.5, and about 2.5 s later
            // the text clears. The count starts at 0, so text is cleared on the first frame if no
            // signal arrives.
            time_wait_count = Mathf.Max(0.0f, time_wait_count - Time.deltaTime);
            if (time_wait_count <= 0.0)
                subtitle.text = string.Empty;
        }
    }
}
