// Stands in for the Unity engine's GameObject: name, tag, layer, active flags, components, messages and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, asset;
        bool active = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        internal GameObject(string name, Transform parent)
        {
            this.name = name;
            transform = new Transform { go = this };
            components.Add(transform);
            Scene.objects.Add(this);
            if (parent != null) transform.SetParentRaw(parent);
        }

        public Transform transform { get; }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
        /// its tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is stored here, while Unity logs an error for a layer outside 0 to 31 and keeps
        /// the old one.
        /// </summary>
        public int layer { get; set; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool Live => !destroyed && activeInHierarchy && !transform.root.gameObject.asset;

        internal void SetActiveFlag(bool value) => active = value;
        public void SetActive(bool value) { active = value; Scene.ActiveChanged(this); }
        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in transform.Subtree()) t.gameObject.active = state;
            Scene.ActiveChanged(this);
        }

        public Animation animation => GetComponent(typeof(Animation)) as Animation;
        public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;

        public Component AddComponent(Type type)
        {
            Component c = Attach(type);
            if (Live) Scene.Wake(this);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponentInChildren(Type type)
        {
            foreach (Transform t in transform.Subtree())
                if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent(type) is Component c) return c;
            return null;
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool got = activeInHierarchy && Scene.Deliver(this, methodName, value);
            Scene.CheckReceiver(got, methodName, options);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool got = false;
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy) got |= Scene.Deliver(t.gameObject, methodName, value);
            Scene.CheckReceiver(got, methodName, options);
        }
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool got = false;
            foreach (Transform t in transform.Subtree())
                if (t.gameObject.activeInHierarchy) got |= Scene.Deliver(t.gameObject, methodName, parameter);
            Scene.CheckReceiver(got, methodName, options);
        }

        /// <summary>Finds an active object by name, or by path "a/b/c" (a leading "/" anchors it at a root).</summary>
        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] parts = (rooted ? name.Substring(1) : name).Split('/');
            foreach (GameObject go in Scene.objects)
            {
                if (!go.Live) continue;
                Transform t = go.transform;
                int i = parts.Length - 1;
                for (; i >= 0 && t != null && t.name == parts[i]; i--) t = t.parent;
                if (i < 0 && (!rooted || t == null)) return go;
            }
            return null;
        }
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Scene.objects.Find(g => g.Live && g.tag == tag);
        /// <summary>
        /// A tag that is not defined gives an empty array here, while Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.FindAll(g => g.Live && g.tag == tag).ToArray();
    }
}
