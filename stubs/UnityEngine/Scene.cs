// Stands in for the Unity engine's player loop and scene: Awake/Start/FixedUpdate/Update/OnGUI, Invoke, coroutines,
// messages found by reflection, end-of-frame Destroy and LoadLevel. EngineHost steps it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<(Object obj, double due)> destroyQueue = new List<(Object, double)>();
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string pendingLevel;
        internal static long frame;

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly float rate; // < 0: once
            internal double due;
            internal Invocation(MonoBehaviour owner, string method, float time, float rate)
            {
                this.owner = owner; this.method = method; this.rate = rate; due = Time.timeD + time;
            }
        }

        internal static void Frame(float dt)
        {
            frame++;
            // dt is used here without a cap, while Unity limits deltaTime to
            // Time.maximumDeltaTime.
            Time.deltaTime = dt * Time.timeScale;
            Time.timeD += Time.deltaTime;
            Time.realD += dt;

            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour b in Behaviours())
                    if (!b.started && b.enabled && b.go.Live) { b.started = any = true; Send(b, "Start"); }
            }
            // Fixed steps of 0.02 s of game time, as many as this frame's time covers, before Update.
            for (long s = (long)((Time.timeD - Time.deltaTime) / 0.02); s < (long)(Time.timeD / 0.02); s++)
                foreach (MonoBehaviour b in Behaviours())
                    if (b.started && b.enabled && b.go.Live) Send(b, "FixedUpdate");
            // No LateUpdate pass follows Update here, unlike Unity. The FixedUpdate passes above
            // see the frame's deltaTime and a step fixed at 0.02 s, while Unity gives FixedUpdate
            // Time.fixedDeltaTime as deltaTime and lets that step be changed.
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && b.go.Live) Send(b, "Update");

            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.timeD + 1e-6 < i.due) continue;
                if (i.rate < 0) invokes.Remove(i); else i.due += i.rate;
                if (FindMethod(i.owner.GetType(), i.method) is MethodInfo m) Call(i.owner, m, null);
                else { invokes.Remove(i); Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called."); }
            }

            foreach (Coroutine r in routines.ToArray())
                if (!r.done && r.Ready) r.Advance();
            routines.RemoveAll(r => r.done);

            // OnGUI runs once for the frame's input event (a clicked button), then for the repaint pass.
            foreach (bool repaint in GUI.clicks.Count > 0 ? new[] { false, true } : new[] { true })
            {
                // Unity also runs a Layout pass of OnGUI before each event; no such pass runs
                // here.
                GUI.repaint = repaint;
                foreach (MonoBehaviour b in Behaviours())
                    if (b.started && b.enabled && b.go.Live) Send(b, "OnGUI");
            }
            Input.down.Clear();
            GUI.clicks.Clear();

            // End of frame: deferred destroys, then a pending level load.
            var due = destroyQueue.FindAll(e => e.due <= Time.timeD + 1e-6);
            destroyQueue.RemoveAll(e => e.due <= Time.timeD + 1e-6);
            foreach (var e in due) DestroyNow(e.obj);
            if (pendingLevel != null)
            {
                string name = pendingLevel;
                pendingLevel = null;
                foreach (GameObject g in objects.ToArray())
                    if (g.transform.parent == null && !g.keep && !g.asset) DestroyNow(g);
                Application.loadedLevelName = name;
                if (builders.TryGetValue(name, out Action build)) build();
                else Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
            }
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// No OnDisable or OnDestroy message is sent to the behaviours destroyed here, while Unity
        /// sends both.
        /// </summary>
        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            switch (o)
            {
                case GameObject g:
                    foreach (Transform t in g.transform.Subtree().ToList())
                    {
                        objects.RemoveAll(x => ReferenceEquals(x, t.gameObject));
                        t.gameObject.destroyed = true;
                        t.gameObject.components.ForEach(c => c.destroyed = true);
                    }
                    g.transform.SetParentRaw(null);
                    break;
                case Transform _:
                    Debug.LogError("Destroying the transform component is not allowed.");
                    return;
                case Component c:
                    c.go.components.Remove(c);
                    c.destroyed = true;
                    break;
                default:
                    o.destroyed = true;
                    break;
            }
            invokes.RemoveAll(i => i.owner.destroyed);
            routines.ForEach(r => r.done |= r.owner.destroyed);
        }

        /// <summary>Runs Awake on the components that have become active; stops the coroutines of those that have not.</summary>
        internal static void ActiveChanged(GameObject go)
        {
            if (go.Live) Wake(go);
            else routines.ForEach(r => r.done |= !r.owner.go.activeInHierarchy);
        }

        internal static void Wake(GameObject root)
        {
            foreach (Transform t in root.transform.Subtree())
                if (t.gameObject.Live)
                    foreach (Component c in t.gameObject.components.ToArray())
                        if (c is MonoBehaviour b && !b.awoken && !b.destroyed) { b.awoken = true; Send(b, "Awake"); }
        }

        /// <summary>Calls the message method on every behaviour of the object; true when one had it.</summary>
        internal static bool Deliver(GameObject go, string name, object value)
        {
            bool found = false;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed && FindMethod(b.GetType(), name) is MethodInfo m) { found = true; Call(b, m, value); }
            return found;
        }

        internal static void CheckReceiver(bool found, string name, SendMessageOptions options)
        {
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        static void Send(MonoBehaviour b, string name)
        {
            if (FindMethod(b.GetType(), name) is MethodInfo m) Call(b, m, null);
        }

        /// <summary>A method of that name with at most one parameter, public or not, declared by the script's classes.</summary>
        static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        /// <summary>Exceptions are logged, as Unity does, and the frame goes on. An IEnumerator result runs as a coroutine.</summary>
        static void Call(MonoBehaviour b, MethodInfo m, object value)
        {
            try
            {
                if (m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator e) b.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogError("Failed to call function " + m.Name + " of class " + b.GetType().Name + ": " + e.Message); }
        }
    }
}
