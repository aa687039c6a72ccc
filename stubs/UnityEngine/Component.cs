// Stands in for the Unity engine's Component, Behaviour and MonoBehaviour (Unity 4 shortcuts, messages,
// Invoke/InvokeRepeating and coroutines run by the host-stepped frame loop in Scene.cs).
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }

        public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;
        public Animation animation => GetComponent(typeof(Animation)) as Animation;
        public Rigidbody rigidbody => GetComponent(typeof(Rigidbody)) as Rigidbody;
        public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
        public Collider collider => GetComponent(typeof(Collider)) as Collider;
        public GUIText guiText => GetComponent(typeof(GUIText)) as GUIText;

        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() where T : Component => go.GetComponent<T>();
        public Component GetComponentInChildren(Type type) => go.GetComponentInChildren(type);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
            => go.SendMessage(methodName, value, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
            => go.SendMessageUpwards(methodName, value, options);
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
            => go.BroadcastMessage(methodName, parameter, options);

        internal virtual void AfterClone() { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Scene.invokes.Add(new Scene.Invocation(this, methodName, time, -1));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Scene.invokes.Add(new Scene.Invocation(this, methodName, time, repeatRate));
        public void CancelInvoke() => Scene.invokes.RemoveAll(i => i.owner == (object)this);
        public void CancelInvoke(string methodName) => Scene.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            c.Advance();
            if (!c.done) Scene.routines.Add(c);
            return c;
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A running coroutine; waits on null/0 (next frame), WaitForSeconds (scaled time), a nested IEnumerator or Coroutine.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator it;
        internal bool done;
        long resumeFrame;
        double resumeTime;
        Coroutine child;

        internal Coroutine(MonoBehaviour owner, IEnumerator it) { this.owner = owner; this.it = it; }

        internal bool Ready => Scene.frame >= resumeFrame && Time.timeD >= resumeTime - 1e-6 && (child == null || child.done);

        internal void Advance()
        {
            child = null;
            bool more;
            try { more = it.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { done = true; return; }
            resumeFrame = Scene.frame + 1;
            resumeTime = 0;
            // Any other yielded value, such as 0 or an unrecognised object, resumes on the next
            // frame as null does. Unity instead gives its other yield instructions their own
            // timing: WaitForEndOfFrame resumes at the end of the frame and WaitForFixedUpdate
            // after the next physics step.
            switch (it.Current)
            {
                case WaitForSeconds w: resumeTime = Time.timeD + w.seconds; break;
                case Coroutine c: child = c; break;
                case IEnumerator e: child = owner.StartCoroutine(e); break;
            }
        }
    }
}
