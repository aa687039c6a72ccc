// Stands in for the Unity engine's UnityEngine.Object: names, Unity's "fake null" for destroyed objects,
// Instantiate (clones a GameObject hierarchy), deferred Destroy, DontDestroyOnLoad and FindObjectOfType.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public virtual string name { get => objName; set => objName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object o) => o is Object u ? this == u : o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (obj) Scene.destroyQueue.Add((obj, Time.timeD + t));
        }
        public static void DestroyObject(Object obj) => Destroy(obj, 0f);

        public static Object FindObjectOfType(Type type) =>
            Scene.objects.Find(g => g.Live && g.GetComponent(type) != null)?.GetComponent(type);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.transform.root.gameObject.keep = true;
        }

        /// <summary>Clones the GameObject (or the GameObject of the Component) with its children and components.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            // Any Object that is neither a GameObject nor a Component also ends up here and
            // throws, while Unity can clone other objects too, such as materials.
            if (!src) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(src, null, map);
            clone.name = src.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            Scene.Wake(clone);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, parent) { tag = src.tag, layer = src.layer };
            go.SetActiveFlag(src.activeSelf);
            Transform t = go.transform, st = src.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            map[src] = go; map[st] = t;
            foreach (Component c in src.components)
                if (!(c is Transform)) map[c] = go.Attach(c.GetType());
            foreach (Transform child in st.children) CloneTree(child.gameObject, t, map);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied here, private and non-serialized ones included, and
            // references other than one-dimensional arrays stay shared with the source; Unity
            // copies only serialized fields and gives the clone its own lists.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    if (v is Array a && a.Rank == 1)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                        v = copy;
                    }
                    f.SetValue(to, Remap(v, map));
                }
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            to.AfterClone();
        }

        static object Remap(object v, Dictionary<Object, Object> map) => v is Object o && map.TryGetValue(o, out Object m) ? m : v;
    }
}
