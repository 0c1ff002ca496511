// Stand-in for Unity's UnityEngine.Object, Component and Behaviour: names, the rule that a destroyed
// object compares equal to null and converts to false, Instantiate (copies a GameObject with its
// components and children, as Unity copies serialized fields), Destroy and the object queries.
// The frame-related work is done by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Marks an engine field that Instantiate must not copy (bookkeeping, not serialized state).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class NoCopyAttribute : Attribute { }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class Object
    {
        [NoCopy] string m_Name = "";
        [NoCopy] internal bool m_Destroyed;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        internal static bool IsAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.m_Destroyed;
        }

        public static implicit operator bool(Object o) { return IsAlive(o); }

        public static bool operator ==(Object a, Object b)
        {
            bool aLive = IsAlive(a), bLive = IsAlive(b);
            if (!aLive || !bLive) return aLive == bLive;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return this == (other as Object); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // ---- Instantiate -------------------------------------------------------------------

        public static Object Instantiate(Object original)
        {
            return CloneObject(original, false, Vector3.zero);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)CloneObject(original, false, Vector3.zero);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored here, while Unity applies it to the clone; only the
            // position is set.
            return CloneObject(original, true, position);
        }

        static Object CloneObject(Object original, bool setPosition, Vector3 position)
        {
            if (!IsAlive(original))
                throw new ArgumentException("The Object you want to instantiate is null.");

            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null) srcGo = srcComp.gameObject;
            if (srcGo == null)
            {
                // This is a shallow copy, so array, list and other reference fields stay shared
                // with the original, while Unity gives the clone its own copies of its serialized
                // data.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_Destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CloneTree(srcGo, null, map, pairs);
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);

            clone.name = srcGo.name + "(Clone)";
            clone.transform.localPosition = setPosition ? position : srcGo.transform.position;
            EngineLoop.ActivateTree(clone);

            if (srcComp != null) return map[srcComp];
            return clone;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map,
            List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.name);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.tag = src.tag;
            dst.placeholder = src.placeholder;
            if (parent != null) dst.transform.AttachRaw(parent);

            map[src] = dst;
            foreach (Component c in src.m_Components)
            {
                Component d;
                if (c is Transform) d = dst.transform;
                else
                {
                    d = (Component)Activator.CreateInstance(c.GetType(), true);
                    dst.AddComponentRaw(d);
                }
                map[c] = d;
                pairs.Add(new KeyValuePair<Component, Component>(c, d));
            }
            foreach (Transform child in src.transform.m_Children.ToArray())
                CloneTree(child.gameObject, dst.transform, map, pairs);
            return dst;
        }

        /// <summary>
        /// Copies what Unity would serialize: every field of the engine's own components (except
        /// bookkeeping), and the public or [SerializeField] fields of script components whose type
        /// Unity can serialize. Arrays and lists get new containers; references to objects inside
        /// the copied hierarchy, and an engine widget's handler wired to one, point to their copies.
        /// </summary>
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            Assembly engine = typeof(Object).Assembly;
            for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public |
                                                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t.Assembly == engine)
                    {
                        if (f.IsDefined(typeof(NoCopyAttribute), false)) continue;
                    }
                    else
                    {
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                        if (f.IsNotSerialized || f.IsInitOnly || !IsSerializableType(f.FieldType)) continue;
                    }
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType)
                return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface) return false;
            return t.IsSerializable;
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Delegate handler = v as Delegate;
            Object target;
            if (handler != null && handler.Target is Object && map.TryGetValue((Object)handler.Target, out target))
                return Delegate.CreateDelegate(handler.GetType(), target, handler.Method);
            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map), i);
                return copy;
            }
            Type vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                foreach (object e in (IList)v) list.Add(CopyValue(e, map));
                return list;
            }
            // Any other reference, such as a [Serializable] class instance, is returned as is, so
            // clone and original share it, whereas Unity copies such values field by field.
            return v;
        }

        // ---- Destroy -----------------------------------------------------------------------

        /// <summary>Destroys the object at the end of the current frame (the end of the next Tick).</summary>
        public static void Destroy(Object obj)
        {
            if (IsAlive(obj)) EngineLoop.QueueDestroy(obj);
        }

        public static void DestroyObject(Object obj) { Destroy(obj); }

        public static void DestroyImmediate(Object obj)
        {
            if (IsAlive(obj)) EngineLoop.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            Component c = target as Component;
            if (c != null) go = c.gameObject;
            if (!IsAlive(go)) return;
            go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        // ---- Queries -----------------------------------------------------------------------

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        /// <summary>Every object of the type on an active GameObject (GameObjects included), in creation order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var result = new List<T>();
            foreach (GameObject go in EngineLoop.s_Objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T) result.Add((T)(Object)go);
                foreach (Component c in go.m_Components)
                    if (c is T && IsAlive(c)) result.Add((T)(Object)c);
            }
            return result.ToArray();
        }

        /// <summary>The first object of the type on an active GameObject (inactive objects are skipped).</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in EngineLoop.s_Objects)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c) && IsAlive(c)) return c;
            }
            return null;
        }
    }

    public class Component : Object
    {
        [NoCopy] internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }

        public override string name
        {
            get { return m_GameObject != null ? m_GameObject.name : base.name; }
            set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }

        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }

        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }

        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            m_GameObject.SendMessage(methodName, value, options);
        }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        /// <summary>Turning it on or off calls OnEnable/OnDisable while the GameObject is active.</summary>
        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && IsAlive(this) && m_GameObject != null && m_GameObject.activeInHierarchy)
                {
                    if (value) EngineLoop.AwakeAndEnable(mb);
                    else EngineLoop.Disable(mb, false);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && IsAlive(this) && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }
    }
}
