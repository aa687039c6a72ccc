using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a fresh engine and a fresh game state, as a new run of the game.</summary>
public static class Fresh
{
    public static void Start()
    {
        EngineHost.Reset();
        EngineHost.Seed(1);
        foreach (Type t in new[] { typeof(Stuff), typeof(TagMan), typeof(Track), typeof(itemDB) })
            t.TypeInitializer?.Invoke(null, null);
        Language.Reset();
        VideoAds.Reset();
        Analytics.events.Clear();
    }

    public static T Add<T>(string path) where T : Component => WarMap.Path(path).AddComponent<T>();

    public static void Click(GameObject button) => UICamera.Click(button);
}
