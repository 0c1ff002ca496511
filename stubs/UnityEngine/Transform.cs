// Stand-in for Unity's UnityEngine.Transform and RectTransform: the parent/child hierarchy, local
// position/scale/rotation (as Euler angles) and sizeDelta. World position follows parent position and
// scale (rotation is not applied). Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        [NoCopy] internal Transform m_Parent;
        [NoCopy] internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition = Vector3.zero;
        Vector3 m_LocalScale = Vector3.one;

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        public int childCount { get { return m_Children.Count; } }

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 lossyScale
        {
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 position
        {
            get
            {
                if (m_Parent == null) return m_LocalPosition;
                return m_Parent.position + Vector3.Scale(m_Parent.lossyScale, m_LocalPosition);
            }
            set
            {
                if (m_Parent == null) m_LocalPosition = value;
                else m_LocalPosition = Divide(value - m_Parent.position, m_Parent.lossyScale);
            }
        }

        static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x != 0f ? a.x / b.x : a.x, b.y != 0f ? a.y / b.y : a.y, b.z != 0f ? a.z / b.z : a.z);
        }

        /// <summary>Nothing is drawn here: a rotation changes nothing the game reads.</summary>
        public void Rotate(Vector3 eulers)
        {
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        /// <summary>Re-parents; with worldPositionStays the world position and scale are kept.</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            for (Transform p = parent; p != null; p = p.m_Parent)
            {
                if (p == this)
                {
                    Debug.LogError("SetParent: cannot make " + name + " a child of itself or of its own child.");
                    return;
                }
            }
            Vector3 worldPos = position;
            Vector3 worldScale = lossyScale;
            bool was = m_GameObject.activeInHierarchy;

            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if (parent != null) parent.m_Children.Add(this);

            if (worldPositionStays)
            {
                position = worldPos;
                m_LocalScale = parent == null ? worldScale : Divide(worldScale, parent.lossyScale);
            }
            EngineLoop.ActiveChanged(m_GameObject, was);
        }

        /// <summary>Appends this under parent with no lifecycle calls (used while cloning).</summary>
        internal void AttachRaw(Transform parent)
        {
            m_Parent = parent;
            parent.m_Children.Add(this);
        }

        public Transform GetChild(int index)
        {
            // On a placeholder object, an index past the end creates placeholder children up to
            // that index; Unity throws for every out-of-range index.
            if (index >= m_Children.Count && m_GameObject.placeholder && index >= 0)
            {
                while (m_Children.Count <= index) AddPlaceholderChild("Child" + m_Children.Count);
            }
            if (index < 0 || index >= m_Children.Count)
                throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        /// <summary>A child by name, or a descendant by a path "a/b" (inactive ones included).</summary>
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = t.FindChild(part);
                if (next == null)
                {
                    // Under a placeholder object, a missing name creates a placeholder child here,
                    // where Unity would return null.
                    if (!t.m_GameObject.placeholder) return null;
                    next = t.AddPlaceholderChild(part);
                }
                t = next;
            }
            return t;
        }

        internal Transform FindExisting(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.FindChild(part);
                if (t == null) return null;
            }
            return t;
        }

        Transform FindChild(string childName)
        {
            foreach (Transform c in m_Children)
                if (c.m_GameObject.name == childName && IsAlive(c)) return c;
            return null;
        }

        Transform AddPlaceholderChild(string childName)
        {
            GameObject go = new GameObject(childName);
            go.placeholder = true;
            go.transform.SetParent(this, false);
            return go.transform;
        }

        public int GetSiblingIndex()
        {
            // A root transform gives 0 here, while Unity gives its index among the scene's root
            // objects.
            return m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            // A root transform is left in place here, while Unity reorders it among the scene's
            // root objects.
            if (m_Parent == null) return;
            List<Transform> list = m_Parent.m_Children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }
    }

    public sealed class RectTransform : Transform
    {
        Vector2 m_SizeDelta = new Vector2(100f, 100f);

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }
    }
}
