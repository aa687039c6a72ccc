/*
 * Shows video ads: ShowVideo a rewarded video, which pays the reward whose Stuff.video_* flag the
 * caller set (none set: the free-prize panel's prize), and ShowVideo_Intsl an interstitial video.
 * Stuff.ad_showing is true while a video is on screen; Update keeps the ready flags in step with
 * the video service.
 */
using System;
using UnityEngine;

[Serializable()]
public class UnityAds_Control : MonoBehaviour
{
	public virtual void Update()
	{
		Stuff.is_videoAd_ready = Stuff.is_videoAd_intsl_ready = VideoAds.IsReady();
	}

	public static void ShowVideo()
	{
		Stuff.ad_showing = true;
		VideoAds.Show("rewardedVideo", VideoClosed);
	}

	public static void ShowVideo_Intsl()
	{
		Stuff.ad_showing = true;
		VideoAds.Show("video", result => Stuff.ad_showing = false);
	}

	// A video watched to the end pays the flagged reward once. Every close, skipped or not, clears
	// the revive, energy and helper flags; the repair flag is released by the repair panel.
	static void VideoClosed(VideoAdResult result)
	{
		Stuff.ad_showing = false;
		Stuff.videoAd_closed = true;
		bool revive = Stuff.video_revive, energy = Stuff.video_earn_energy, helper = Stuff.video_mission_helper;
		Stuff.video_revive = Stuff.video_earn_energy = Stuff.video_mission_helper = false;
		if (result != VideoAdResult.Finished)
		{
			// An unfinished revive video brings the revive panel back (DeathEffects shows it again).
			if (revive)
				Stuff.revive_menu = false;
			return;
		}
		if (revive)
			Stuff.revive_player = true;
		else if (energy)
		{
			Stuff.equip[11] = Math.Min(Stuff.equip[11] + 1, 9);
			Stuff.equip[31] = Stuff.equip[11] * 31;
		}
		else if (helper)
		{
			Stuff.mission_helper_active = true;
			((mission_helper_video)FindObjectOfType(typeof(mission_helper_video))).SetMissionHelper();
		}
		else if (Stuff.video_repair_armor)
			Stuff.vidrepair_armor_complete = true;
		else
		{
			Stuff.vungle_step = 2;
			Stuff.video_ad_started = true;
		}
	}
}
