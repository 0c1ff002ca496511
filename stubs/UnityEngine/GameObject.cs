// Stand-in for Unity's UnityEngine.GameObject: components, activation, SendMessage and the static
// finds. Every GameObject's transform is a RectTransform, so GetComponent<RectTransform>() works on
// any object. Two flags of this stand-in (not Unity API) serve the host program:
// `placeholder` (a blank object standing for a scene object: missing components and children are
// made on request) and `prefabAsset` (a template that is not in the scene, like a prefab asset);
// the hook `OnPlaceholderComponent` lets the host fill what a placeholder's GetComponent made.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public sealed class GameObject : Object
    {
        [NoCopy] internal readonly List<Component> m_Components = new List<Component>();
        [NoCopy] internal bool m_ActiveSelf = true;
        [NoCopy] internal bool m_DontDestroyOnLoad;
        [NoCopy] bool m_PrefabAsset;
        readonly RectTransform m_Transform;

        /// <summary>
        /// Stand-in flag: a blank placeholder for a scene object. On it, GetComponent of a missing
        /// component adds one (Awake/OnEnable run as for AddComponent), and Transform.Find/GetChild
        /// of a missing child make a placeholder child.
        /// </summary>
        public bool placeholder;

        /// <summary>
        /// Stand-in hook (not Unity API), set by the host: called with each component that a
        /// placeholder's GetComponent makes, before its Awake, so the host can fill its inspector
        /// references as a scene would hold them.
        /// </summary>
        public static Action<Component> OnPlaceholderComponent;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new RectTransform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineLoop.s_Objects.Add(this);
        }

        /// <summary>
        /// Stand-in flag: a template outside the scene, like a prefab asset. Its objects are never
        /// active in the hierarchy (no Awake, Update, finds), survive scene loads, and Instantiate
        /// makes ordinary scene copies of it.
        /// </summary>
        public bool prefabAsset
        {
            get { return m_PrefabAsset; }
            set
            {
                bool was = activeInHierarchy;
                m_PrefabAsset = value;
                EngineLoop.ActiveChanged(this, was);
            }
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf || m_Destroyed || m_PrefabAsset) return false;
                Transform p = m_Transform.m_Parent;
                return p == null || p.m_GameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            EngineLoop.ActiveChanged(this, was);
        }

        // ---- Components --------------------------------------------------------------------

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return AddComponent(componentType, null);
        }

        Component AddComponent(Type componentType, Action<Component> beforeAwake)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return m_Transform;
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AddComponentRaw(c);
            if (beforeAwake != null) beforeAwake(c);
            if (activeInHierarchy) EngineLoop.AwakeAndEnable(c as MonoBehaviour);
            return c;
        }

        internal void AddComponentRaw(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) EngineLoop.s_Behaviours.Add(mb);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c) && IsAlive(c)) return c;
            if (placeholder && !m_Destroyed && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
                return AddComponent(type, OnPlaceholderComponent);
            return null;
        }

        public T[] GetComponents<T>()
        {
            var result = new List<T>();
            foreach (Component c in m_Components)
                if (c is T && IsAlive(c)) result.Add((T)(object)c);
            return result.ToArray();
        }

        /// <summary>The first T on this object or its descendants that are active in the hierarchy.</summary>
        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>(false);
            if (found.Length > 0) return found[0];
            if (placeholder) return GetComponent<T>();
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            Collect(this, typeof(T), includeInactive, result);
            return result.ToArray();
        }

        static void Collect<T>(GameObject go, Type type, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components)
                if (type.IsInstanceOfType(c) && IsAlive(c)) result.Add((T)(object)c);
            foreach (Transform child in go.m_Transform.m_Children)
                Collect(child.m_GameObject, type, includeInactive, result);
        }

        // ---- SendMessage -------------------------------------------------------------------

        public void SendMessage(string methodName)
        {
            Send(methodName, null, false, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, value, true, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            Send(methodName, null, false, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Send(methodName, value, true, options);
        }

        /// <summary>
        /// Calls the named method (any access, declared in the class or a base) on every script of
        /// this object, enabled or not. As in Unity, an inactive object receives nothing.
        /// </summary>
        void Send(string methodName, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || !IsAlive(mb)) continue;
                    MethodInfo m = EngineLoop.FindMessageMethod(mb.GetType(), methodName, value, hasValue);
                    if (m == null) continue;
                    received = true;
                    object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
                    EngineLoop.Call(mb, m, args);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- Static finds ------------------------------------------------------------------

        /// <summary>An active object by name, or by a path "a/b" from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in EngineLoop.s_Objects)
                {
                    if (go.transform.parent != null || go.name != first || !go.activeInHierarchy) continue;
                    if (slash < 0) return go;
                    Transform t = go.transform.FindExisting(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in EngineLoop.s_Objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.s_Objects)
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }
    }
}
