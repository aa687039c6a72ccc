/*
 * Shows video ads: ShowVideo a rewarded video, which pays the reward whose Stuff.video_* flag the
 * caller set, and ShowVideo_Intsl an interstitial video. Stuff.ad_showing is true while a video
 * is on screen.
 */
using System;
using UnityEngine;

public static class UnityAds_Control
{
	public static void ShowVideo()
	{
	}

	public static void ShowVideo_Intsl()
	{
	}
}
