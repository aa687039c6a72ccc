// Stands in for the Unity engine's Transform: the parent/child tree (Find, childCount, GetChild) and plain TRS
// math (scale is taken per axis).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component
    {
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform root => parentT == null ? this : parentT.root;

        /// <summary>Setting it keeps the world position, rotation and (per-axis) scale, as Unity does.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                SetParentRaw(value);
                position = p;
                rotation = r;
                localScale = parentT == null ? s : Div(s, parentT.lossyScale);
                Scene.ActiveChanged(gameObject);
            }
        }

        internal void SetParentRaw(Transform value)
        {
            parentT?.children.RemoveAll(c => ReferenceEquals(c, this));
            parentT = value;
            value?.children.Add(this);
        }

        /// <summary>
        /// Internal in this stub, while Unity's lossyScale is public.
        /// </summary>
        internal Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.rotation * Vector3.Scale(parentT.lossyScale, localPosition) + parentT.position;
            set => localPosition = parentT == null ? value : Div(parentT.rotation.Inverse() * (value - parentT.position), parentT.lossyScale);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : parentT.rotation.Inverse() * value;
        }

        /// <summary>
        /// Read-only in this stub; Unity's eulerAngles can also be set.
        /// </summary>
        public Vector3 eulerAngles => rotation.eulerAngles;

        /// <summary>
        /// Read-only in this stub; Unity's forward also has a setter.
        /// </summary>
        public Vector3 forward => rotation * Vector3.forward;

        public int childCount => children.Count;
        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
        /// throws its own out-of-bounds exception.
        /// </summary>
        public Transform GetChild(int index) => children[index];

        /// <summary>Finds a child by name or path "a/b", active or not.</summary>
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
                if ((t = t.children.Find(c => c.name == part)) == null) return null;
            return t;
        }

        public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            var v = new Vector3(x, y, z);
            position += relativeTo == Space.World ? v : rotation * v;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, Vector3.up);
        }

        public void DetachChildren()
        {
            foreach (Transform c in children.ToArray()) c.parent = null;
        }

        /// <summary>This transform and all below it, depth first.</summary>
        internal IEnumerable<Transform> Subtree()
        {
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform d in c.Subtree()) yield return d;
        }

        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
    }
}
