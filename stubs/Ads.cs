// Stand-ins for the ad and billing SDKs (Chartboost, AppLovin, AdMob, Google in-app billing) and for
// the video-ad service that the game's UnityAds_Control hands on to. Plain: caching makes an ad
// available, showing records the show and uses it up; a video finishes at once with the result the
// host set. Billing only unbinds; nothing is ever paid.
using System;
using System.Collections.Generic;

public static class ChartboostAndroid
{
	public static List<string> cached = new List<string>();
	public static List<string> shown = new List<string>();

	public static bool hasCachedInterstitial(string location)
	{
		return cached.Contains(location);
	}

	public static void cacheInterstitial(string location)
	{
		if (!cached.Contains(location)) cached.Add(location);
	}

	public static void showInterstitial(string location)
	{
		cached.Remove(location);
		shown.Add(location);
	}
}

public static class AppLovin
{
	public static bool preloaded;
	public static int shown;

	public static bool HasPreloadedInterstitial()
	{
		return preloaded;
	}

	public static void PreloadInterstitial()
	{
		preloaded = true;
	}

	public static void ShowInterstitial()
	{
		preloaded = false;
		shown++;
	}
}

public static class AdMobAndroid
{
	public static bool ready;

	public static bool isInterstitalReady()
	{
		return ready;
	}

	public static void requestInterstital(string unitId)
	{
		ready = true;
	}
}

public static class GoogleIAB
{
	public static bool bound = true;

	public static void unbindService()
	{
		bound = false;
	}
}

public enum VideoAdResult { Finished, Skipped, Failed }

// The video-ad service: a host or test sets whether a video is available and how it ends.
public static class VideoAds
{
	public static bool available = true;
	public static VideoAdResult result = VideoAdResult.Finished;
	public static List<string> shown = new List<string>();

	public static bool IsReady()
	{
		return available;
	}

	// Records the placement and reports the result at once.
	public static void Show(string placement, Action<VideoAdResult> finished)
	{
		shown.Add(placement);
		finished(available ? result : VideoAdResult.Failed);
	}

	// For hosts and tests: all ad stand-ins back to their start state.
	public static void Reset()
	{
		available = true;
		result = VideoAdResult.Finished;
		shown.Clear();
		ChartboostAndroid.cached.Clear();
		ChartboostAndroid.shown.Clear();
		AppLovin.preloaded = false;
		AppLovin.shown = 0;
		AdMobAndroid.ready = false;
		GoogleIAB.bound = true;
	}
}
