// Stand-in for Unity's player loop (not Unity API): EngineLoop.Tick(deltaTime) runs one frame of every
// live script, and the lifecycle messages are called by name through reflection, as Unity does.
// Also UnityEngine.SceneManagement (SceneManager.LoadScene hands the scene to a host hook).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly List<KeyValuePair<string, LoadSceneMode>> s_PendingScenes = new List<KeyValuePair<string, LoadSceneMode>>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_MethodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal static double s_Time;
        internal static int s_Frame;

        class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public double Time;
            public float Rate;
            public int Frame;
        }

        /// <summary>
        /// One frame: Start (before a script's first Update), FixedUpdate, Update, due Invokes,
        /// coroutines, LateUpdate, WaitForEndOfFrame coroutines, then pending Destroys and scene loads.
        /// An exception in one script is logged and the frame goes on.
        /// </summary>
        public static void Tick(float deltaTime)
        {
            s_Frame++;
            s_Time += deltaTime;
            Time.deltaTime = deltaTime;

            MonoBehaviour[] snap = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in snap)
            {
                if (mb.m_Started || !mb.m_Awoken || !mb.isActiveAndEnabled) continue;
                mb.m_Started = true;
                IEnumerator routine = SendLifecycle(mb, "Start") as IEnumerator;
                if (routine != null) StartCoroutine(mb, routine, null);
            }
            // FixedUpdate runs exactly once per Tick whatever deltaTime is. Unity instead calls it
            // zero or more times per frame, in steps of Time.fixedDeltaTime, so a test that needs
            // several physics steps here must tick several frames.
            RunUpdate(snap, "FixedUpdate");
            RunUpdate(snap, "Update");

            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || s_Time < e.Time || s_Frame <= e.Frame) continue;
                if (e.Rate > 0f) e.Time += e.Rate;
                else s_Invokes.Remove(e);
                MethodInfo m = FindMethod(e.Owner.GetType(), e.Method);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                else Call(e.Owner, m, null);
            }

            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Wait != Coroutine.Wait.EndOfFrame && Ready(co)) Step(co);

            RunUpdate(snap, "LateUpdate");

            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Wait == Coroutine.Wait.EndOfFrame) Step(co);

            while (s_PendingDestroy.Count > 0)
            {
                Object[] list = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object o in list) DestroyNow(o);
            }

            // Scene loads requested during this Tick finish at its end, so the new scene's root
            // objects exist before the next Tick. Unity finishes a LoadScene call in the next
            // frame instead.
            while (s_PendingScenes.Count > 0)
            {
                var load = s_PendingScenes[0];
                s_PendingScenes.RemoveAt(0);
                LoadSceneNow(load.Key, load.Value);
            }
        }

        /// <summary>Drops every object, coroutine, Invoke and pending load, and resets the clock (for tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Objects.Clear();
            s_Behaviours.Clear();
            foreach (Coroutine co in s_Coroutines) co.m_Done = true;
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            s_PendingScenes.Clear();
            s_Time = 0;
            s_Frame = 0;
            Time.deltaTime = 0f;
            SceneManager.s_ActiveScene = "";
            SceneManager.OnLoadRequested = null;
            GameObject.OnPlaceholderComponent = null;
            Application.OpenedURLs.Clear();
            Application.QuitRequested = false;
            UnityEngine.EventSystems.EventSystem.current = null;
        }

        static void RunUpdate(MonoBehaviour[] snap, string message)
        {
            foreach (MonoBehaviour mb in snap)
                if (mb.m_Started && mb.isActiveAndEnabled) SendLifecycle(mb, message);
        }

        // ---- Lifecycle messages ------------------------------------------------------------

        internal static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_MethodCache.TryGetValue(type, out byName))
                s_MethodCache[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (byName.TryGetValue(name, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                          BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            byName[name] = found;
            return found;
        }

        /// <summary>The method SendMessage calls: one taking the value if there is one, else one with no parameters.</summary>
        internal static MethodInfo FindMessageMethod(Type type, string name, object value, bool hasValue)
        {
            MethodInfo noArgs = null;
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public |
                                                      BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && noArgs == null) noArgs = m;
                    if (hasValue && ps.Length == 1 &&
                        (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
                        return m;
                }
            }
            return noArgs;
        }

        static object SendLifecycle(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message);
            return m == null ? null : Call(mb, m, null);
        }

        internal static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        /// <summary>Awake (once) then OnEnable if enabled, for a script on an active object.</summary>
        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (mb == null) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                SendLifecycle(mb, "Awake");
            }
            if (mb.m_EnableCalled || !mb.isActiveAndEnabled) return;
            mb.m_EnableCalled = true;
            SendLifecycle(mb, "OnEnable");
        }

        /// <summary>OnDisable if OnEnable was delivered; coroutines stop only when the object goes inactive or is destroyed.</summary>
        internal static void Disable(MonoBehaviour mb, bool stopCoroutines)
        {
            if (stopCoroutines) StopCoroutines(mb, null, null, null);
            if (!mb.m_EnableCalled) return;
            mb.m_EnableCalled = false;
            SendLifecycle(mb, "OnDisable");
        }

        /// <summary>Called after something that may change go.activeInHierarchy (was = the value before).</summary>
        internal static void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (!was && now) ActivateTree(go);
            else if (was && !now) DeactivateTree(go);
        }

        internal static void ActivateTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && Object.IsAlive(mb) && go.activeInHierarchy) AwakeAndEnable(mb);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                ActivateTree(child.gameObject);
        }

        static void DeactivateTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) Disable(mb, true);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                DeactivateTree(child.gameObject);
        }

        // ---- Destroy -----------------------------------------------------------------------

        internal static void QueueDestroy(Object obj)
        {
            if (!s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.IsAlive(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DeactivateTree(go);
                DestroyTree(go);
                Transform parent = go.transform.m_Parent;
                if (parent != null) parent.m_Children.Remove(go.transform);
                return;
            }
            Component c = obj as Component;
            if (c == null)
            {
                obj.m_Destroyed = true;
                return;
            }
            if (c is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + c.name + "'.");
                return;
            }
            DestroyComponent(c);
            c.gameObject.m_Components.Remove(c);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.m_Children.ToArray())
                DestroyTree(child.gameObject);
            foreach (Component c in go.m_Components.ToArray())
                DestroyComponent(c);
            go.m_Destroyed = true;
            s_Objects.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Disable(mb, true);
                if (mb.m_Awoken) SendLifecycle(mb, "OnDestroy");
                CancelInvokes(mb, null);
                s_Behaviours.Remove(mb);
            }
            c.m_Destroyed = true;
        }

        // ---- Coroutines --------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try
            {
                more = co.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (co.m_Done) return;
            if (!more)
            {
                Finish(co);
                return;
            }
            object y = co.m_Routine.Current;
            co.m_YieldFrame = s_Frame;
            co.m_Wait = Coroutine.Wait.NextFrame;
            co.m_Custom = null;
            co.m_Inner = null;
            if (y is WaitForSeconds)
            {
                co.m_Wait = Coroutine.Wait.Seconds;
                co.m_ResumeTime = s_Time + ((WaitForSeconds)y).m_Seconds;
            }
            else if (y is WaitForEndOfFrame) co.m_Wait = Coroutine.Wait.EndOfFrame;
            else if (y is Coroutine)
            {
                co.m_Wait = Coroutine.Wait.Coroutine;
                co.m_Inner = (Coroutine)y;
            }
            else if (y is CustomYieldInstruction)
            {
                co.m_Wait = Coroutine.Wait.Custom;
                co.m_Custom = (CustomYieldInstruction)y;
            }
            else if (y is IEnumerator)
            {
                co.m_Wait = Coroutine.Wait.Coroutine;
                co.m_Inner = StartCoroutine(co.m_Owner, (IEnumerator)y, null);
            }
        }

        static bool Ready(Coroutine co)
        {
            switch (co.m_Wait)
            {
                case Coroutine.Wait.Seconds: return s_Frame > co.m_YieldFrame && s_Time >= co.m_ResumeTime;
                case Coroutine.Wait.Custom: return s_Frame > co.m_YieldFrame && !co.m_Custom.keepWaiting;
                case Coroutine.Wait.Coroutine: return co.m_Inner == null || co.m_Inner.m_Done;
                default: return s_Frame > co.m_YieldFrame;
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
        }

        /// <summary>Stops the owner's coroutines: by method name, by routine, by handle, or all (all null).</summary>
        internal static void StopCoroutines(MonoBehaviour owner, string methodName, IEnumerator routine, Coroutine handle)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != (object)owner) continue;
                if (methodName != null && co.m_MethodName != methodName) continue;
                if (routine != null && co.m_Routine != routine) continue;
                if (handle != null && co != handle) continue;
                Finish(co);
            }
        }

        // ---- Invoke ------------------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = methodName, Time = s_Time + time, Rate = repeatRate, Frame = s_Frame });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string methodName)
        {
            s_Invokes.RemoveAll(e => e.Owner == (object)owner && (methodName == null || e.Method == methodName));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string methodName)
        {
            return s_Invokes.Exists(e => e.Owner == (object)owner && (methodName == null || e.Method == methodName));
        }

        // ---- Scenes ------------------------------------------------------------------------

        internal static void RequestSceneLoad(string sceneName, LoadSceneMode mode)
        {
            s_PendingScenes.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
        }

        static void LoadSceneNow(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in s_Objects.ToArray())
                {
                    if (go.m_Destroyed || go.transform.parent != null) continue;
                    if (go.m_DontDestroyOnLoad || go.prefabAsset) continue;
                    DestroyNow(go);
                }
                SceneManager.s_ActiveScene = sceneName;
            }
            Action<string> hook = SceneManager.OnLoadRequested;
            if (hook == null) return;
            try
            {
                hook(sceneName);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        readonly string m_Name;
        internal Scene(string name) { m_Name = name; }
        public string name { get { return m_Name; } }
    }

    public static class SceneManager
    {
        internal static string s_ActiveScene = "";

        /// <summary>
        /// Stand-in hook (not Unity API), set by the host: called with the scene name at the end of
        /// the frame in which LoadScene was called, after the old scene's objects are destroyed; it
        /// builds the new scene's root objects.
        /// </summary>
        public static Action<string> OnLoadRequested;

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            // Any scene name is queued and later handed to the host hook. Unity instead logs an
            // error and loads nothing for a scene that is not in the build settings.
            EngineLoop.RequestSceneLoad(sceneName, mode);
        }

        public static Scene GetActiveScene()
        {
            return new Scene(s_ActiveScene);
        }
    }
}
