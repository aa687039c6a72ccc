// Stands in for the Unity engine's static services: Time, Debug, PlayerPrefs (in memory), Application, Screen,
// Input, GUI, Physics (ray against collider boxes) and their enums.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum KeyCode { None = 0, Escape = 27 }

    public static class Time
    {
        internal static double timeD, realD;
        public static float time => (float)timeD;
        public static float deltaTime { get; internal set; }
        /// <summary>Global scale of game time; it survives LoadLevel (EngineHost.Reset sets it back to 1).</summary>
        public static float timeScale { get; set; } = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Record("", message);
        public static void LogWarning(object message) => EngineHost.Record("Warning: ", message);
        public static void LogError(object message) => EngineHost.Record("Error: ", message);
        public static void LogException(Exception exception) => EngineHost.Record("Error: ", exception);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
        /// <summary>
        /// Save does nothing here and the values last only in memory for the process, while Unity
        /// writes them to persistent storage.
        /// </summary>
        public static void Save() { }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>Settable by the host.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>Takes effect at the end of the current frame, as in Unity 4.</summary>
        public static void LoadLevel(string name) => Scene.pendingLevel = name;
        /// <summary>
        /// The URL is only recorded for the host here; nothing is opened, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) => EngineHost.OpenedUrls.Add(url);
        /// <summary>
        /// Only a flag is set for the host here, and the frame loop goes on, while Unity closes the
        /// player.
        /// </summary>
        public static void Quit() => EngineHost.QuitCalled = true;
    }

    /// <summary>Settable by the host.</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 320;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class GUI
    {
        internal static readonly HashSet<string> clicks = new HashSet<string>();
        internal static bool repaint;
        // Button answers on the input event's pass only; RepeatButton on every pass while held.
        public static bool Button(Rect position, string text) => !repaint && clicks.Contains(text);
        public static bool RepeatButton(Rect position, string text) => clicks.Contains(text);
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        /// <summary>Layer pairs told to ignore each other (recorded only).</summary>
        public static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
            if (ignore) ignoredLayers.Add(key); else ignoredLayers.Remove(key);
        }

        /// <summary>Nearest hit among the axis-aligned boxes of enabled colliders on active objects.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = distance;
            foreach (GameObject go in Scene.objects)
            {
                if (!go.Live || go.layer == 2) continue; // layer 2 is Unity's "Ignore Raycast"
                foreach (Component c in go.components)
                {
                    if (!(c is Collider col) || !col.enabled) continue;
                    var box = col as BoxCollider;
                    Transform t = go.transform;
                    Vector3 s = t.lossyScale;
                    // Colliders other than BoxCollider are tested as a unit cube scaled by the
                    // object. The box keeps its axes aligned to the world, and rotation moves only
                    // its center. Unity tests each collider's real shape and orientation.
                    Vector3 center = t.position + t.rotation * Vector3.Scale(s, box != null ? box.center : Vector3.zero);
                    Vector3 half = Vector3.Scale(s, box != null ? box.size : Vector3.one) * 0.5f;
                    if (Slab(origin, d, center, half, out float hit) && hit <= best)
                    {
                        best = hit;
                        hitInfo = new RaycastHit { collider = col, distance = hit, point = origin + d * hit };
                    }
                }
            }
            return hitInfo.collider != null;
        }

        // Distance along d to where the ray enters the box; a ray that starts inside does not hit it, as in Unity.
        static bool Slab(Vector3 o, Vector3 d, Vector3 c, Vector3 h, out float tmin)
        {
            tmin = float.NegativeInfinity;
            float tmax = float.PositiveInfinity;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, cc = { c.x, c.y, c.z }, hh = { Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
            for (int i = 0; i < 3; i++)
            {
                float lo = cc[i] - hh[i], hi = cc[i] + hh[i];
                if (Math.Abs(dd[i]) < 1e-8f) { if (oo[i] < lo || oo[i] > hi) return false; continue; }
                float t1 = (lo - oo[i]) / dd[i], t2 = (hi - oo[i]) / dd[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            return tmin <= tmax && tmin > 0;
        }
    }
}
