using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Flappy.UI
{
    /// <summary>
    /// Base of every UI page. A page is a plain object that owns one GameObject, built from the
    /// page layout named after the page class (see FlappyUIBind) under the current UI root (see
    /// FlappyUIRoot). There is one live page per page class; the static members find it by its
    /// class.
    /// </summary>
    public abstract class FlappyUIPage
    {
        #region Static
        /// <summary>
        /// Every built page, by page class.
        /// </summary>
        private static Dictionary<Type, FlappyUIPage> s_allPages = new Dictionary<Type, FlappyUIPage>();

        /// <summary>
        /// The shown pages in the order they were shown; the last one is in front of its layer.
        /// </summary>
        private static List<FlappyUIPage> s_currentPageNodes = new List<FlappyUIPage>();
        #endregion

        #region Variable
        public UIType type;
        public UIMode mode;
        public UICollider collider;

        /// <summary>
        /// The page's own object, a child of the UI root. Null until the page is built.
        /// </summary>
        public GameObject gameObject;
        public Transform transform;

        /// <summary>
        /// What the last ShowPage passed (null when it passed nothing); Refresh reads it.
        /// </summary>
        public object data;

        /// <summary>
        /// True from Active until Hide.
        /// </summary>
        public bool isActived;

        /// <summary>
        /// The page's own host for coroutines and for Update. It stays active while the page is
        /// hidden, and it goes with the page's object.
        /// </summary>
        protected MonoBehaviour _updateMono;
        #endregion

        #region Contructor
        public FlappyUIPage(UIType type, UIMode mode, UICollider collider)
        {
            this.type = type;
            this.mode = mode;
            this.collider = collider;
        }
        #endregion

        #region Page
        /// <summary>
        /// Called once, right after the page's object is built.
        /// </summary>
        public virtual void Awake(GameObject go)
        {
        }

        /// <summary>
        /// Called on every show, after Active.
        /// </summary>
        public virtual void Refresh()
        {
        }

        /// <summary>
        /// Called on every show: turns the page's object on.
        /// </summary>
        public virtual void Active()
        {
            gameObject.SetActive(true);
            isActived = true;
        }

        /// <summary>
        /// Turns the page's object off. A page whose object went with its scene is only marked
        /// hidden.
        /// </summary>
        public virtual void Hide()
        {
            if (gameObject != null)
            {
                gameObject.SetActive(false);
            }
            isActived = false;
            s_currentPageNodes.Remove(this);
        }

        /// <summary>
        /// Called every frame from the page's build until its object goes, shown or not.
        /// </summary>
        protected virtual void Update()
        {
        }
        #endregion

        #region Function
        public static void ShowPage<T>() where T : FlappyUIPage, new()
        {
            ShowPage<T>(null);
        }

        /// <summary>
        /// Builds the page on its first show (or when its object went with a scene), then brings
        /// it to the front of its layer, sets its data and calls Active and Refresh.
        /// </summary>
        public static void ShowPage<T>(object pageData) where T : FlappyUIPage, new()
        {
            FlappyUIPage page = FindPage(typeof(T));
            if (page == null)
            {
                page = new T();
                if (!page.Build())
                {
                    return;
                }
                s_allPages[typeof(T)] = page;
                page.data = pageData;
                page.Awake(page.gameObject);
            }
            page.Show(pageData);
        }

        public static void ClosePage<T>() where T : FlappyUIPage
        {
            FlappyUIPage page = FindPage(typeof(T));
            if (page != null)
            {
                page.Hide();
            }
        }

        /// <summary>
        /// The live page of that class, or null when it is not built.
        /// </summary>
        public static T GetPage<T>() where T : FlappyUIPage
        {
            return FindPage(typeof(T)) as T;
        }

        /// <summary>
        /// Calls the public method of that name on the live page, choosing the overload that takes
        /// these arguments. Nothing is called when the page is not built.
        /// </summary>
        public static void CallPageMethod<T>(string methodName, params object[] args) where T : FlappyUIPage
        {
            FlappyUIPage page = FindPage(typeof(T));
            if (page != null)
            {
                page.CallMethod(methodName, args);
            }
        }

        /// <summary>
        /// Forgets which pages are shown and in what order (their objects belong to the scene that
        /// went).
        /// </summary>
        public static void ClearNodes()
        {
            s_currentPageNodes.Clear();
        }

        /// <summary>
        /// Drops every page, destroying what is left of their objects, so each page is built anew
        /// under the new UI root on its next show.
        /// </summary>
        public static void ClearPage()
        {
            foreach (FlappyUIPage page in s_allPages.Values)
            {
                page.DestroyObjects();
            }
            s_allPages.Clear();
            s_currentPageNodes.Clear();
        }

        /// <summary>
        /// The page of that class if its object is still there; a page whose object went with its
        /// scene is dropped.
        /// </summary>
        private static FlappyUIPage FindPage(Type pageType)
        {
            FlappyUIPage page;
            if (!s_allPages.TryGetValue(pageType, out page))
            {
                return null;
            }
            if (page.gameObject == null)
            {
                page.DestroyObjects();
                s_allPages.Remove(pageType);
                s_currentPageNodes.Remove(page);
                return null;
            }
            return page;
        }

        /// <summary>
        /// Instantiates the page's layout under the UI root and makes its update host beside it.
        /// </summary>
        private bool Build()
        {
            string pageName = GetType().Name;
            GameObject prefab = FlappyUIBind.LoadPage(pageName);
            if (prefab == null)
            {
                Debug.LogError("UI page not found: " + pageName);
                return false;
            }
            Transform root = FlappyUIRoot.Root;
            gameObject = root != null ? Object.Instantiate(prefab, root) : Object.Instantiate(prefab);
            gameObject.name = pageName;
            transform = gameObject.transform;

            GameObject host = new GameObject(pageName + "_Update");
            if (root != null)
            {
                host.transform.SetParent(root, false);
            }
            FlappyUIUpdater updater = host.AddComponent<FlappyUIUpdater>();
            updater.onUpdate = () =>
            {
                if (gameObject != null)
                {
                    Update();
                }
            };
            _updateMono = updater;
            return true;
        }

        private void Show(object pageData)
        {
            data = pageData;
            BringToFront();
            Active();
            Refresh();
        }

        /// <summary>
        /// Makes the page the last shown node and its object the last child, then moves the shown
        /// pages of higher layers after it again, so they stay in front.
        /// </summary>
        private void BringToFront()
        {
            s_currentPageNodes.Remove(this);
            s_currentPageNodes.Add(this);
            transform.SetAsLastSibling();
            foreach (FlappyUIPage node in s_currentPageNodes.ToArray())
            {
                if (node.type > type && node.transform != null && node.transform.parent == transform.parent)
                {
                    node.transform.SetAsLastSibling();
                }
            }
        }

        private void CallMethod(string methodName, object[] args)
        {
            if (args == null)
            {
                args = new object[0];
            }
            MethodInfo method = FindMethod(methodName, args, true) ?? FindMethod(methodName, args, false);
            if (method == null)
            {
                Debug.LogError(string.Format("{0}.{1} taking {2} argument(s) like these is not found.", GetType().Name, methodName, args.Length));
                return;
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                Type parameterType = parameters[i].ParameterType;
                values[i] = args[i] == null || parameterType.IsInstanceOfType(args[i]) ? args[i] : Convert.ChangeType(args[i], parameterType);
            }
            try
            {
                method.Invoke(this, values);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// A public method of that name whose parameters take the arguments: exactly (each argument
        /// is of the parameter's type), or else with a widening number conversion (int to float).
        /// </summary>
        private MethodInfo FindMethod(string methodName, object[] args, bool exact)
        {
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (method.Name != methodName)
                {
                    continue;
                }
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length != args.Length)
                {
                    continue;
                }
                bool fits = true;
                for (int i = 0; i < args.Length && fits; i++)
                {
                    Type parameterType = parameters[i].ParameterType;
                    if (args[i] == null)
                    {
                        fits = !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
                    }
                    else
                    {
                        fits = parameterType.IsInstanceOfType(args[i]) || (!exact && IsWidening(args[i].GetType(), parameterType));
                    }
                }
                if (fits)
                {
                    return method;
                }
            }
            return null;
        }

        private static bool IsWidening(Type from, Type to)
        {
            if (!from.IsPrimitive || !to.IsPrimitive || from == typeof(bool) || to == typeof(bool))
            {
                return false;
            }
            return to == typeof(float) || to == typeof(double) || (to == typeof(long) && from != typeof(float) && from != typeof(double));
        }

        private void DestroyObjects()
        {
            if (gameObject != null)
            {
                Object.Destroy(gameObject);
            }
            if (_updateMono != null)
            {
                Object.Destroy(_updateMono.gameObject);
            }
        }
        #endregion
    }
}
