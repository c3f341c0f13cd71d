// Part of the Unity engine stand-in (not a Unity API): does the Unity player's part. It points the engine at
// the data, resources and scenes folders, runs frames in real time, and executes the typed device commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        private static TextWriter s_Output = Console.Out;

        /// <summary>Where Debug and the screen command write (standard output by default).</summary>
        public static TextWriter Output
        {
            get { return s_Output; }
            set { s_Output = value ?? TextWriter.Null; }
        }

        public static string DataFolder { get; private set; }
        public static string ResourcesFolder { get; private set; }
        public static string ScenesFolder { get; private set; }
        public static bool HasQuit { get; private set; }

        /// <summary>True in the frame after a click command (the tap on the UI), false after that frame and after
        /// touch/drag/release (EventSystem.IsPointerOverGameObject): a lifted finger is over nothing.</summary>
        public static bool PointerOverUI { get; set; }

        /// <summary>Application.internetReachability reports reachable while true.</summary>
        public static bool NetworkReachable { get; set; } = true;

        /// <summary>Application.systemLanguage.</summary>
        public static SystemLanguage Language { get; set; } = SystemLanguage.English;

        /// <summary>Raised by Start/Reset after the engine's objects are gone, so other stand-ins can forget their state.</summary>
        public static event Action Resetting;

        #region Start and frames

        /// <summary>
        /// Resets the whole engine, reads PlayerPrefs of the data folder and loads the first scene; like any
        /// loaded scene it gets OnLevelWasLoaded (the game sets up the first scene's sounds there).
        /// </summary>
        public static void Start(string dataFolder, string resourcesFolder, string scenesFolder, string firstScene = "Load")
        {
            Reset();
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            ResourcesFolder = Path.GetFullPath(resourcesFolder);
            ScenesFolder = Path.GetFullPath(scenesFolder);
            PlayerPrefs.Load();
            Engine.LoadSceneNow(firstScene, true);
        }

        /// <summary>Destroys every object and clears the engine's state (time, input, caches, quit flag).</summary>
        public static void Reset()
        {
            Engine.Reset();
            Resetting?.Invoke();
            Time.Reset();
            Input.Reset();
            Resources.Reset();
            Physics.Reset();
            Application.s_QuitRequested = false;
            Application.s_TargetFrameRate = -1;
            Screen.s_SleepTimeout = SleepTimeout.SystemSetting;
            PlayerPrefs.Load();
            HasQuit = false;
            PointerOverUI = false;
            s_LastFrameStart = double.NegativeInfinity;
        }

        /// <summary>When the last frame began (seconds on Time's clock).</summary>
        private static double s_LastFrameStart = double.NegativeInfinity;

        /// <summary>One frame now.</summary>
        public static void Frame()
        {
            if (!HasQuit)
            {
                s_LastFrameStart = Time.s_Clock.Elapsed.TotalSeconds;
                Engine.RunFrame();
                PointerOverUI = false;
            }
        }

        private static double FrameSeconds
        {
            get { return 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); }
        }

        /// <summary>Seconds until the next frame is due: like Unity, a frame begins no sooner than the frame time
        /// after the last one (a late frame is not caught up by a burst of short ones).</summary>
        private static double UntilNextFrame
        {
            get { return Math.Max(0, s_LastFrameStart + FrameSeconds - Time.s_Clock.Elapsed.TotalSeconds); }
        }

        /// <summary>Runs frames in real time at the target frame rate for that long.</summary>
        public static void Wait(float seconds)
        {
            WaitUntil(() => false, seconds);
        }

        /// <summary>Runs frames in real time until the condition holds (true) or the time is up (false).</summary>
        public static bool WaitUntil(Func<bool> cond, float timeoutSeconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (true)
            {
                if (cond())
                {
                    return true;
                }
                if (clock.Elapsed.TotalSeconds >= timeoutSeconds || HasQuit)
                {
                    return false;
                }
                double until, left;
                while ((until = UntilNextFrame) > 0 && (left = timeoutSeconds - clock.Elapsed.TotalSeconds) > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(Math.Min(until, left)));
                }
                if (until > 0)
                {
                    continue;
                }
                Frame();
            }
        }

        /// <summary>Sends OnApplicationPause(paused) to every active behaviour (the app goes to or comes from the background).</summary>
        public static void Pause(bool paused)
        {
            Engine.CallAll("OnApplicationPause", (object)paused);
        }

        /// <summary>OnApplicationQuit to all, everything destroyed, PlayerPrefs saved; HasQuit turns true.</summary>
        internal static void QuitNow()
        {
            if (HasQuit)
            {
                return;
            }
            Application.s_QuitRequested = false;
            Engine.Quit();
            PlayerPrefs.Save();
            HasQuit = true;
        }

        /// <summary>The player loop: commands from the input (one a line, read on a background thread) run at frame
        /// boundaries in order; `wait S` holds the next command for S seconds. Ends after quit or at the end of input.</summary>
        public static void Run(TextReader input)
        {
            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            bool ended = false;
            Thread reader = new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = input.ReadLine()) != null)
                    {
                        lines.Enqueue(line);
                    }
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
                Volatile.Write(ref ended, true);
            });
            reader.IsBackground = true;
            reader.Start();

            Stopwatch clock = Stopwatch.StartNew();
            double holdUntil = 0;
            while (!HasQuit)
            {
                while (clock.Elapsed.TotalSeconds >= holdUntil && !HasQuit)
                {
                    bool inputEnded = Volatile.Read(ref ended);
                    if (!lines.TryDequeue(out string line))
                    {
                        if (inputEnded)
                        {
                            QuitNow();
                        }
                        break;
                    }
                    string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 2 && words[0] == "wait" && TryFloat(words[1], out float seconds))
                    {
                        holdUntil = clock.Elapsed.TotalSeconds + seconds;
                        break;
                    }
                    Execute(line);
                }
                if (HasQuit)
                {
                    break;
                }
                Frame();
                double until = UntilNextFrame;
                if (until > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(until));
                }
            }
        }

        #endregion

        #region Commands

        private static void Say(string text)
        {
            Debug.Write(text);
        }

        private static bool TryFloat(string text, out float value)
        {
            return float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>One typed command (see the README): click, type, toggle, select, slide, touch, drag, release,
        /// key, network, wait, screen, quit.</summary>
        public static void Execute(string line)
        {
            string trimmed = (line ?? "").Trim();
            if (trimmed.Length == 0 || trimmed.StartsWith("#", StringComparison.Ordinal))
            {
                return;
            }
            string[] words = trimmed.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                RunCommand(words[0], words.Length > 1 ? words[1].Trim() : "");
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static void RunCommand(string command, string rest)
        {
            switch (command)
            {
                case "click":
                    Click(rest);
                    break;
                case "type":
                    TypeText(rest);
                    break;
                case "toggle":
                case "select":
                case "slide":
                    SetControl(command, rest);
                    break;
                case "touch":
                case "drag":
                    string[] xy = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (xy.Length != 2 || !TryFloat(xy[0], out float x) || !TryFloat(xy[1], out float y))
                    {
                        Say(command + ": expected X Y");
                        break;
                    }
                    PointerOverUI = false;
                    if (command == "touch")
                    {
                        Input.QueueTouch(x, y);
                    }
                    else
                    {
                        Input.QueueDrag(x, y);
                    }
                    break;
                case "release":
                    PointerOverUI = false;
                    Input.QueueRelease();
                    break;
                case "key":
                    if (!Enum.TryParse(rest, true, out KeyCode key) || rest.Length == 0 || char.IsDigit(rest[0]))
                    {
                        Say("key: unknown key '" + rest + "'");
                        break;
                    }
                    Input.QueueKey(key);
                    break;
                case "network":
                    if (rest != "on" && rest != "off")
                    {
                        Say("network: expected on|off");
                        break;
                    }
                    NetworkReachable = rest == "on";
                    break;
                case "wait":
                    if (!TryFloat(rest, out float seconds))
                    {
                        Say("wait: expected SECONDS");
                        break;
                    }
                    Wait(seconds);
                    break;
                case "screen":
                    Screenshot();
                    break;
                case "quit":
                    QuitNow();
                    break;
                default:
                    Say("unknown command '" + command + "' (click, type, toggle, select, slide, touch, drag, release, key, network, wait, screen, quit)");
                    break;
            }
        }

        /// <summary>The active object whose path ends with the given path (whole segments, each a name or a name
        /// with its index as screen prints it); the newest if several.</summary>
        private static GameObject FindTarget(string command, string path)
        {
            string[] want = path.Trim('/').Split('/');
            List<GameObject> all = Engine.LiveObjects();
            for (int i = all.Count - 1; i >= 0; i--)
            {
                GameObject go = all[i];
                if (!go.activeInHierarchy || !Shown(go.transform))
                {
                    continue;
                }
                Transform t = go.transform;
                bool match = true;
                for (int k = want.Length - 1; k >= 0; k--, t = t.parent)
                {
                    if (t == null || (t.gameObject.name != want[k]
                        && !(want[k].StartsWith(t.gameObject.name + "[", StringComparison.Ordinal) && Segment(t) == want[k])))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    return go;
                }
            }
            Say(command + ": no active object at '" + path + "'");
            return null;
        }

        private static void Click(string path)
        {
            GameObject go = FindTarget("click", path);
            if (go == null)
            {
                return;
            }
            PointerOverUI = true;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                GameObject target = t.gameObject;
                Button button = target.GetComponent<Button>();
                Toggle toggle = target.GetComponent<Toggle>();
                IPointerClickHandler[] handlers = target.GetComponents<IPointerClickHandler>();
                if (button == null && toggle == null && handlers.Length == 0)
                {
                    continue;
                }
                if (button != null && button.isActiveAndEnabled && button.IsInteractable())
                {
                    button.onClick.Invoke();
                }
                if (toggle != null && toggle.isActiveAndEnabled && toggle.IsInteractable())
                {
                    toggle.isOn = !toggle.isOn;
                }
                if (handlers.Length > 0)
                {
                    PointerEventData data = new PointerEventData(EventSystem.current);
                    foreach (IPointerClickHandler handler in handlers)
                    {
                        if (!(handler is Behaviour b) || b.isActiveAndEnabled)
                        {
                            try
                            {
                                handler.OnPointerClick(data);
                            }
                            catch (Exception e)
                            {
                                Debug.LogException(e);
                            }
                        }
                    }
                }
                return;
            }
            Say("click: '" + path + "' has no button, toggle or click handler");
        }

        private static void TypeText(string rest)
        {
            string[] parts = rest.Split(new[] { ' ' }, 2);
            GameObject go = FindTarget("type", parts[0]);
            if (go == null)
            {
                return;
            }
            InputField field = go.GetComponent<InputField>();
            if (field == null)
            {
                Say("type: '" + parts[0] + "' has no InputField");
                return;
            }
            string text = parts.Length > 1 ? parts[1] : "";
            try
            {
                field.text = text;
                field.onEndEdit.Invoke(field.text);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static void SetControl(string command, string rest)
        {
            int space = rest.LastIndexOf(' ');
            if (space <= 0)
            {
                Say(command + ": expected PATH VALUE");
                return;
            }
            string path = rest.Substring(0, space), value = rest.Substring(space + 1);
            GameObject go = FindTarget(command, path);
            if (go == null)
            {
                return;
            }
            try
            {
                if (command == "toggle")
                {
                    Toggle toggle = go.GetComponent<Toggle>();
                    if (toggle == null || (value != "on" && value != "off"))
                    {
                        Say("toggle: expected a Toggle and on|off");
                        return;
                    }
                    // As a press of it: a toggle that cannot be pressed stays as it is.
                    if (toggle.isActiveAndEnabled && toggle.IsInteractable())
                    {
                        toggle.isOn = value == "on";
                    }
                }
                else if (command == "select")
                {
                    Dropdown dropdown = go.GetComponent<Dropdown>();
                    if (dropdown == null || !int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int index))
                    {
                        Say("select: expected a Dropdown and an index");
                        return;
                    }
                    dropdown.value = index;
                }
                else
                {
                    Slider slider = go.GetComponent<Slider>();
                    if (slider == null || !TryFloat(value, out float v))
                    {
                        Say("slide: expected a Slider and a number");
                        return;
                    }
                    slider.value = v;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>False for an object hidden by a zero scale (its own or a parent's), as the game hides
        /// many pages and widgets: such an object cannot be seen or pressed.</summary>
        private static bool Shown(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                if (t.localScale.x == 0 || t.localScale.y == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The children of parent that screen prints, in its order (the roots when parent is null).</summary>
        private static List<Transform> Printed(Transform parent)
        {
            IEnumerable<Transform> all = parent != null
                ? parent.m_Children.Where(c => c.gameObject.activeSelf)
                : Engine.LiveObjects().Where(go => go.transform.parent == null && go.activeInHierarchy).Select(go => go.transform);
            return all.Where(Shown).ToList();
        }

        /// <summary>Each object's name, with "[N]" after it where others in the list share it (N from 1 in the list's order).</summary>
        private static List<string> Segments(List<Transform> printed)
        {
            Dictionary<string, int> count = new Dictionary<string, int>(), seen = new Dictionary<string, int>();
            foreach (Transform t in printed)
            {
                count[t.gameObject.name] = count.GetValueOrDefault(t.gameObject.name) + 1;
            }
            List<string> segments = new List<string>(printed.Count);
            foreach (Transform t in printed)
            {
                string name = t.gameObject.name;
                seen[name] = seen.GetValueOrDefault(name) + 1;
                segments.Add(count[name] > 1 ? name + "[" + seen[name] + "]" : name);
            }
            return segments;
        }

        /// <summary>The object's path segment as screen prints it.</summary>
        private static string Segment(Transform t)
        {
            List<Transform> printed = Printed(t.parent);
            int index = printed.IndexOf(t);
            return index < 0 ? t.gameObject.name : Segments(printed)[index];
        }

        /// <summary>Prints every active object's path with its UI values.</summary>
        private static void Screenshot()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("--- screen (").Append(SceneManagement.SceneManager.GetActiveScene().name).Append(") ---");
            List<Transform> roots = Printed(null);
            List<string> segments = Segments(roots);
            for (int i = 0; i < roots.Count; i++)
            {
                Describe(roots[i].gameObject, segments[i], sb);
            }
            sb.Append("\n--- end ---");
            Say(sb.ToString());
        }

        private static void Describe(GameObject go, string path, StringBuilder sb)
        {
            sb.Append('\n').Append(path);
            Text text = go.GetComponent<Text>();
            InputField input = go.GetComponent<InputField>();
            Toggle toggle = go.GetComponent<Toggle>();
            Slider slider = go.GetComponent<Slider>();
            Dropdown dropdown = go.GetComponent<Dropdown>();
            if (text != null)
            {
                sb.Append("  text=\"").Append(text.text).Append('"');
            }
            if (input != null)
            {
                sb.Append("  input=\"").Append(input.text).Append('"');
            }
            if (toggle != null)
            {
                sb.Append("  toggle=").Append(toggle.isOn ? "on" : "off");
            }
            if (slider != null)
            {
                sb.Append("  slider=").Append(slider.value.ToString(CultureInfo.InvariantCulture));
            }
            if (dropdown != null)
            {
                int v = dropdown.value;
                string selected = v >= 0 && dropdown.options != null && v < dropdown.options.Count ? dropdown.options[v].text : "";
                sb.Append("  dropdown=\"").Append(selected).Append('"');
            }
            if (go.GetComponent<Button>() != null)
            {
                sb.Append("  [button]");
            }
            List<Transform> children = Printed(go.transform);
            List<string> segments = Segments(children);
            for (int i = 0; i < children.Count; i++)
            {
                Describe(children[i].gameObject, path + "/" + segments[i], sb);
            }
        }

        #endregion
    }
}
