// Stands in for the Unity engine's player: the host (tests, example) drives the engine stand-in from here.
//   Reset()                          ends every object and clears scenes, PlayerPrefs, log, time (timeScale 1),
//                                    opened URLs, quit flag, reachability, input, recorded layer ignores
//   RegisterScene(name, build)       the builder Application.LoadLevel(name) calls after ending the scene
//   FrameTime                        seconds per frame (default 1/30)
//   Step(frames = 1)                 runs frames: Start, FixedUpdate, Update, Invoke, coroutines, OnGUI, then Destroy/LoadLevel
//   RunFor(seconds)                  steps until that much scaled time passed (real time while timeScale is 0)
//   PressKey(key), ClickButton(text) Input.GetKeyDown / GUI.Button(_, text) (its input pass) / GUI.RepeatButton answer
//                                    true during the next frame
//   Prefab(name)                     a GameObject outside the scene (no Find, messages or frames) to Instantiate
//   Seed(seed)                       seeds UnityEngine.Random
//   Log, Errors                      Debug.Log* and engine messages ("Warning: ", "Error: " prefixes)
//   OpenedUrls, QuitCalled           what Application.OpenURL / Quit were asked
// Also settable: Application.internetReachability, Screen.width/height/dpi; Physics.ignoredLayers is readable.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float FrameTime = 1f / 30f;
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitCalled;

        public static IEnumerable<string> Errors => Log.FindAll(l => l.StartsWith("Error: "));

        public static void Reset()
        {
            foreach (GameObject g in Scene.objects.ToArray()) Scene.DestroyNow(g);
            Scene.objects.Clear();
            Scene.routines.Clear();
            Scene.invokes.Clear();
            Scene.destroyQueue.Clear();
            Scene.builders.Clear();
            Scene.pendingLevel = null;
            Scene.frame = 0;
            PlayerPrefs.DeleteAll();
            Log.Clear();
            OpenedUrls.Clear();
            QuitCalled = false;
            Time.timeD = Time.realD = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            FrameTime = 1f / 30f;
            Application.loadedLevelName = "";
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Input.down.Clear();
            GUI.clicks.Clear();
            Physics.ignoredLayers.Clear();
        }

        public static void RegisterScene(string name, Action build) => Scene.builders[name] = build;

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Scene.Frame(FrameTime);
        }

        public static void RunFor(float seconds)
        {
            double game = Time.timeD + seconds - 1e-6, real = Time.realD + seconds - 1e-6;
            while (Time.timeD < game && !(Time.timeScale == 0 && Time.realD >= real)) Scene.Frame(FrameTime);
        }

        public static void PressKey(KeyCode key) => Input.down.Add(key);
        public static void ClickButton(string text) => GUI.clicks.Add(text);

        public static GameObject Prefab(string name) => new GameObject(name) { asset = true };

        public static void Seed(int seed) => Random.rng = new System.Random(seed);

        internal static void Record(string prefix, object message) => Log.Add(prefix + message);
    }
}
