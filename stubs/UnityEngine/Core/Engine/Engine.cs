// Part of the Unity engine stand-in (not a Unity API): the player's bookkeeping. It keeps the live objects,
// sends the lifecycle messages by name (any access level, like Unity), runs coroutines, Invoke and delayed
// Destroy, switches scenes, and runs one frame in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal const int DontDestroyScene = -1;

        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<ScheduledInvoke> s_Invokes = new List<ScheduledInvoke>();
        private static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        private static readonly Dictionary<int, string> s_SceneNames = new Dictionary<int, string>();
        private static int s_NextScene = 1;
        private static AsyncOperation s_PendingLoad;
        private static string s_PendingLoadName;
        private static double s_LastFrameClock = -1;

        internal static int ActiveSceneHandle;

        internal static bool IsLoadingScene
        {
            get { return s_PendingLoad != null; }
        }

        #region Objects

        internal static void Register(GameObject go)
        {
            s_Objects.Add(go);
        }

        /// <summary>A snapshot of the live scene objects, oldest first.</summary>
        internal static List<GameObject> LiveObjects()
        {
            List<GameObject> live = new List<GameObject>(s_Objects.Count);
            foreach (GameObject go in s_Objects)
            {
                if (!go.m_Destroyed)
                {
                    live.Add(go);
                }
            }
            return live;
        }

        internal static int RootIndex(GameObject go)
        {
            int index = 0;
            foreach (GameObject other in s_Objects)
            {
                if (ReferenceEquals(other, go))
                {
                    return index;
                }
                if (!other.m_Destroyed && other.m_Transform.m_Parent == null && other.m_Scene == go.m_Scene)
                {
                    index++;
                }
            }
            return index;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (go.m_Destroyed)
            {
                throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            }
            Component c = AddComponentRaw(go, type, true);
            if (c is MonoBehaviour mb && !go.m_IsAsset && !go.m_Building && go.activeInHierarchy)
            {
                Activate(mb);
            }
            return c;
        }

        /// <summary>Creates and attaches a component without lifecycle calls (RequireComponent types first).</summary>
        internal static Component AddComponentRaw(GameObject go, Type type, bool required)
        {
            if (type == typeof(Transform))
            {
                return go.m_Transform;
            }
            if (type == typeof(RectTransform))
            {
                return go.m_Transform as RectTransform ?? MakeRectTransform(go);
            }
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + type.Name);
                return null;
            }
            if (required)
            {
                foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                {
                    // Only the first type named by each RequireComponent is added; Unity adds each
                    // of the up to three types it can name.
                    Type need = rc.m_Type0;
                    if (need != null && go.GetComponent(need) == null && !need.IsAbstract)
                    {
                        AddComponentRaw(go, need, true);
                    }
                }
            }
            // No check is made for DisallowMultipleComponent, so a second instance of such a type
            // is added; Unity refuses it with an error.
            Component c;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (c is MonoBehaviour mb && !go.m_IsAsset)
            {
                s_Behaviours.Add(mb);
            }
            return c;
        }

        private static RectTransform MakeRectTransform(GameObject go)
        {
            Transform old = go.m_Transform;
            RectTransform rt = new RectTransform();
            rt.m_GameObject = go;
            rt.m_LocalPosition = old.m_LocalPosition;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            rt.m_Parent = old.m_Parent;
            if (old.m_Parent != null)
            {
                old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
            }
            foreach (Transform child in old.m_Children)
            {
                child.m_Parent = rt;
                rt.m_Children.Add(child);
            }
            old.m_Children.Clear();
            old.m_Destroyed = true;
            go.m_Transform = rt;
            go.m_Components[0] = rt;
            return rt;
        }

        #endregion

        #region Messages

        /// <summary>A method by name on the type or its bases (any access), preferring the given argument count.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            (Type, string, int) key = (type, name, argCount);
            MethodInfo found;
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue(key, out found))
                {
                    return found;
                }
            }
            MethodInfo fallback = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1)
                    {
                        continue;
                    }
                    if (m.GetParameters().Length == argCount)
                    {
                        found = m;
                        break;
                    }
                    fallback = fallback ?? m;
                }
                if (found != null)
                {
                    break;
                }
            }
            found = found ?? fallback;
            lock (s_Methods)
            {
                s_Methods[key] = found;
            }
            return found;
        }

        /// <summary>Calls a method by name with no or one argument; false when there is none. Exceptions are logged.
        /// An exact call (a lifecycle message) takes only a method with that many parameters.</summary>
        internal static bool TryCall(Object target, string name, object arg, out object result, bool hasArg = true, bool exact = false)
        {
            result = null;
            int argCount = hasArg && (arg != null || exact) ? 1 : 0;
            MethodInfo m = FindMethod(target.GetType(), name, argCount);
            if (m == null || (exact && m.GetParameters().Length != argCount))
            {
                return false;
            }
            ParameterInfo[] ps = m.GetParameters();
            object[] args = new object[ps.Length];
            if (ps.Length == 1)
            {
                Type pt = ps[0].ParameterType;
                args[0] = arg != null && pt.IsInstanceOfType(arg) ? arg : pt.IsValueType ? Activator.CreateInstance(pt) : null;
            }
            try
            {
                result = m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            if (result is IEnumerator routine && target is MonoBehaviour mb && name != "StartCoroutine" && m.ReturnType == typeof(IEnumerator) && IsMessage(name))
            {
                StartCoroutine(mb, routine, null);
            }
            return true;
        }

        private static bool IsMessage(string name)
        {
            return name == "Start" || name == "OnEnable" || name == "OnLevelWasLoaded" || name == "OnTriggerEnter" || name == "OnTriggerExit";
        }

        internal static bool Call(MonoBehaviour mb, string name)
        {
            object ignored;
            return TryCall(mb, name, null, out ignored, false, true);
        }

        internal static bool Call(MonoBehaviour mb, string name, object arg)
        {
            object ignored;
            return TryCall(mb, name, arg, out ignored, true, true);
        }

        internal static bool SendMessageTo(GameObject go, string methodName, object value)
        {
            if (go.m_Destroyed || (!go.m_IsAsset && !go.activeInHierarchy))
            {
                return false;
            }
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                {
                    object ignored;
                    received |= TryCall(mb, methodName, value, out ignored, value != null);
                }
            }
            return received;
        }

        internal static void CheckReceiver(bool received, string methodName, SendMessageOptions options)
        {
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        #endregion

        #region Lifecycle

        internal static void OnBecameActive(GameObject go)
        {
            ActivateTree(go);
        }

        internal static void ActivateTree(GameObject go)
        {
            if (go.m_Destroyed || go.m_IsAsset || go.m_Building || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    Activate(mb);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_ActiveSelf)
                {
                    ActivateTree(child.m_GameObject);
                }
            }
        }

        private static void Activate(MonoBehaviour mb)
        {
            if (mb.m_Destroyed || mb.m_GameObject.m_Building || !mb.m_GameObject.activeInHierarchy)
            {
                return;
            }
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_Enabled && !mb.m_Live && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_Live = true;
                Call(mb, "OnEnable");
            }
        }

        internal static void OnBecameInactive(GameObject go)
        {
            if (!go.m_Building)
            {
                DeactivateTree(go);
            }
        }

        private static void DeactivateTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    foreach (Coroutine co in mb.m_Coroutines.ToArray())
                    {
                        co.Stop();
                    }
                    DisableBehaviour(mb);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_ActiveSelf)
                {
                    DeactivateTree(child.m_GameObject);
                }
            }
        }

        internal static void EnableBehaviour(MonoBehaviour mb)
        {
            if (!mb.m_GameObject.m_Building)
            {
                Activate(mb);
            }
        }

        internal static void DisableBehaviour(MonoBehaviour mb)
        {
            if (mb.m_Live)
            {
                mb.m_Live = false;
                Call(mb, "OnDisable");
            }
        }

        /// <summary>Sends a message with no or one argument to every live behaviour (Update, OnApplicationQuit...).</summary>
        internal static void CallAll(string name, bool startedOnly)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Live && (!startedOnly || mb.m_Started) && !mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject.activeInHierarchy)
                {
                    Call(mb, name);
                }
            }
        }

        internal static void CallAll(string name, object arg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
                {
                    Call(mb, name, arg);
                }
            }
        }

        private static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (!mb.m_Started && mb.m_Live && !mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject.activeInHierarchy)
                    {
                        mb.m_Started = true;
                        any = true;
                        Call(mb, "Start");
                    }
                }
                if (!any)
                {
                    return;
                }
            }
        }

        #endregion

        #region Coroutines and Invoke

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (mb.m_Destroyed || mb.m_GameObject.m_IsAsset || !mb.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(mb, routine, methodName);
            mb.m_Coroutines.Add(c);
            s_Coroutines.Add(c);
            c.Step();
            return c;
        }

        private static void RunCoroutines(Coroutine.Phase phase)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done)
                {
                    continue;
                }
                if (c.m_Owner.m_Destroyed)
                {
                    c.Stop();
                    continue;
                }
                if (c.IsReady(phase))
                {
                    c.Step();
                }
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        internal static void AddInvoke(MonoBehaviour mb, string methodName, float time, float repeatRate)
        {
            ScheduledInvoke i = new ScheduledInvoke
            {
                m_Owner = mb,
                m_MethodName = methodName,
                m_Time = Time.s_Time + Mathf.Max(0f, time),
                m_RepeatRate = repeatRate
            };
            mb.m_Invokes.Add(i);
            s_Invokes.Add(i);
        }

        private static void RunInvokes()
        {
            foreach (ScheduledInvoke i in s_Invokes.ToArray())
            {
                if (i.m_Cancelled || i.m_Owner.m_Destroyed || Time.s_Time < i.m_Time)
                {
                    continue;
                }
                if (i.m_RepeatRate > 0f)
                {
                    i.m_Time += i.m_RepeatRate;
                }
                else
                {
                    i.m_Cancelled = true;
                    i.m_Owner.m_Invokes.Remove(i);
                }
                if (!Call(i.m_Owner, i.m_MethodName))
                {
                    Debug.LogError("Trying to Invoke method: " + i.m_Owner.GetType().Name + "." + i.m_MethodName + " couldn't be called.");
                }
            }
            s_Invokes.RemoveAll(i => i.m_Cancelled || i.m_Owner.m_Destroyed);
        }

        #endregion

        #region Destroy

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.s_Time + t : float.NegativeInfinity));
        }

        private static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> pending in s_PendingDestroy.ToArray())
            {
                if (pending.Value <= Time.s_Time)
                {
                    s_PendingDestroy.Remove(pending);
                    DestroyNow(pending.Key);
                }
            }
            Compact();
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.m_Transform.m_Parent != null)
                {
                    go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
                }
                DestroyTree(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_GameObject.m_Components.Remove(c);
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                DestroyComponent(c);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                DestroyTree(child.m_GameObject);
            }
            go.m_Destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && !mb.m_Destroyed)
            {
                foreach (Coroutine co in mb.m_Coroutines.ToArray())
                {
                    co.Stop();
                }
                foreach (ScheduledInvoke i in mb.m_Invokes)
                {
                    i.m_Cancelled = true;
                }
                mb.m_Invokes.Clear();
                DisableBehaviour(mb);
                if (mb.m_Awoken)
                {
                    Call(mb, "OnDestroy");
                }
            }
            c.m_Destroyed = true;
        }

        private static void Compact()
        {
            s_Objects.RemoveAll(go => go.m_Destroyed);
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
        }

        #endregion

        #region Scenes

        internal static string SceneName(int handle)
        {
            if (handle == DontDestroyScene)
            {
                return "DontDestroyOnLoad";
            }
            return s_SceneNames.TryGetValue(handle, out string name) ? name : null;
        }

        /// <summary>Index of the scene among the scene layouts, in name order (the stand-in's build list).</summary>
        internal static int BuildIndex(string name)
        {
            if (name == null || Host.ScenesFolder == null || !Directory.Exists(Host.ScenesFolder))
            {
                return -1;
            }
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(Host.ScenesFolder, "*.layout"))
            {
                names.Add(Path.GetFileNameWithoutExtension(file));
            }
            names.Sort(StringComparer.Ordinal);
            return names.IndexOf(name);
        }

        internal static AsyncOperation RequestScene(string name, bool immediate)
        {
            AsyncOperation op = new AsyncOperation();
            if (s_PendingLoad != null)
            {
                // An earlier request that is still pending is marked complete without its scene
                // ever being loaded, so only the last name is loaded; Unity carries out every
                // queued load in turn.
                s_PendingLoad.Complete();
            }
            s_PendingLoad = op;
            s_PendingLoadName = name;
            if (immediate)
            {
                op.m_Progress = 0.9f;
            }
            return op;
        }

        private static void RunSceneLoad()
        {
            AsyncOperation op = s_PendingLoad;
            if (op == null)
            {
                return;
            }
            if (op.m_Progress < 0.9f)
            {
                // Progress grows by a fixed 0.3 per frame: 0.3, then 0.6, then 0.9 on the third
                // call, when activation may proceed; in Unity, progress follows the actual
                // loading.
                op.m_Progress = Mathf.Min(0.9f, op.m_Progress + 0.3f);
                if (op.m_Progress < 0.9f)
                {
                    return;
                }
            }
            if (!op.m_AllowSceneActivation)
            {
                return;
            }
            s_PendingLoad = null;
            LoadSceneNow(s_PendingLoadName, true);
            op.Complete();
        }

        /// <summary>Destroys every object not kept with DontDestroyOnLoad, builds the scene layout, wakes it.</summary>
        internal static bool LoadSceneNow(string name, bool sendLevelLoaded)
        {
            string file = Path.Combine(Host.ScenesFolder ?? ".", name + ".layout");
            if (!File.Exists(file))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings (no " + file + ").");
                return false;
            }
            foreach (GameObject go in LiveObjects())
            {
                if (go.m_Transform.m_Parent == null && go.m_Scene != DontDestroyScene)
                {
                    DestroyNow(go);
                }
            }
            Compact();
            int handle = s_NextScene++;
            s_SceneNames[handle] = name;
            ActiveSceneHandle = handle;
            List<GameObject> roots = LayoutReader.LoadScene(file);
            foreach (GameObject root in roots)
            {
                ActivateTree(root);
            }
            if (sendLevelLoaded)
            {
                CallAll("OnLevelWasLoaded", (object)BuildIndex(name));
            }
            return true;
        }

        #endregion

        #region Frame

        /// <summary>One frame in Unity's order.</summary>
        internal static void RunFrame()
        {
            double now = Time.s_Clock.Elapsed.TotalSeconds;
            // Real frame time is capped at 0.1 seconds and the first frame counts as 0.02 seconds;
            // Unity caps deltaTime by Time.maximumDeltaTime, a third of a second by default.
            float dt = s_LastFrameClock < 0 ? 0.02f : (float)Math.Min(0.1, now - s_LastFrameClock);
            s_LastFrameClock = now;
            Time.s_FrameCount++;
            Time.s_DeltaTime = dt * Time.s_TimeScale;
            Time.s_Time += Time.s_DeltaTime;

            RunSceneLoad();
            Input.BeginFrame();
            RunStarts();
            while (Time.s_FixedTime + Time.FixedDeltaTime <= Time.s_Time)
            {
                Time.s_FixedTime += Time.FixedDeltaTime;
                Time.s_InFixedStep = true;
                try
                {
                    CallAll("FixedUpdate", true);
                    Physics.StepTriggers();
                    RunCoroutines(Coroutine.Phase.FixedUpdate);
                }
                finally
                {
                    Time.s_InFixedStep = false;
                }
            }
            CallAll("Update", true);
            RunInvokes();
            RunCoroutines(Coroutine.Phase.Update);
            CallAll("LateUpdate", true);
            RunCoroutines(Coroutine.Phase.EndOfFrame);
            RunDestroys();
            if (Application.s_QuitRequested)
            {
                Host.QuitNow();
            }
        }

        /// <summary>OnApplicationQuit to all, then everything destroyed (OnDisable, OnDestroy).</summary>
        internal static void Quit()
        {
            CallAll("OnApplicationQuit", false);
            DestroyAll();
        }

        internal static void DestroyAll()
        {
            foreach (GameObject go in LiveObjects())
            {
                if (go.m_Transform.m_Parent == null)
                {
                    DestroyNow(go);
                }
            }
            Compact();
        }

        /// <summary>Forgets all engine state (Host.Start).</summary>
        internal static void Reset()
        {
            DestroyAll();
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            s_SceneNames.Clear();
            s_PendingLoad = null;
            s_PendingLoadName = null;
            ActiveSceneHandle = 0;
            s_LastFrameClock = -1;
        }

        #endregion
    }
}
