using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;

/// <summary>
/// One run of the program, as the Player starts it: the game and the engine stand-in loaded afresh in
/// a load context of their own (so each run begins with the statics of a new process, and two runs
/// can play side by side), started at scene Load on a data folder of its own, driven by the typed
/// commands. What the game prints is kept in <see cref="Log"/>.
/// </summary>
public sealed class Game : IDisposable
{
    private sealed class Context : AssemblyLoadContext
    {
        protected override Assembly Load(AssemblyName name)
        {
            if (name.Name == "Stubs" || name.Name == "Assembly-CSharp")
            {
                return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
            }
            return null;
        }
    }

    /// <summary>
    /// A run that signed in keeps its heartbeat on a pool thread that sleeps between beats for as
    /// long as the process lives, as the game does in its own process; the many runs of one test
    /// process would leave the pool too few threads for the web requests and sockets of the next.
    /// </summary>
    static Game()
    {
        System.Threading.ThreadPool.SetMinThreads(200, 200);
    }

    private readonly Context _context = new Context();
    private readonly Type _host;
    private readonly StringBuilder _log = new StringBuilder();

    public string Data { get; }

    public Game(string data = null) : this(data, new (string, string, string)[0])
    {
    }

    /// <summary>
    /// A run whose Resources differ from the program's in the given texts (a file below Resources,
    /// a text in it, its replacement): e.g. a shorter pause limit, for a test of how a round ends.
    /// </summary>
    public Game(string data, params (string file, string text, string replacement)[] changes)
    {
        Data = data ?? Path.Combine(Path.GetTempPath(), "talberex-test-" + Guid.NewGuid().ToString("N"));
        _host = _context.LoadFromAssemblyName(new AssemblyName("Stubs")).GetType("UnityEngine.Host", true);
        using (_context.EnterContextualReflection())
        {
            _host.GetProperty("Output").SetValue(null, TextWriter.Synchronized(new StringWriter(_log)));
            string home = AppContext.BaseDirectory;
            string resources = Path.Combine(home, "Resources");
            if (changes.Length > 0)
            {
                string copy = Path.Combine(Path.GetTempPath(), "talberex-resources-" + Guid.NewGuid().ToString("N"));
                foreach (string file in Directory.GetFiles(resources, "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(copy, Path.GetRelativePath(resources, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
                foreach (var change in changes)
                {
                    string path = Path.Combine(copy, change.file);
                    string text = File.ReadAllText(path);
                    if (!text.Contains(change.text))
                    {
                        throw new ArgumentException(change.file + " has no " + change.text);
                    }
                    File.WriteAllText(path, text.Replace(change.text, change.replacement));
                }
                resources = copy;
            }
            Call("Start", Data, resources, Path.Combine(home, "Scenes"), "Load");
        }
    }

    /// <summary>Everything the game printed so far.</summary>
    public string Log
    {
        get { lock (_log) { return _log.ToString(); } }
    }

    /// <summary>The end of the log, for failure messages.</summary>
    public string Tail
    {
        get { string log = Log; return log.Length > 6000 ? log.Substring(log.Length - 6000) : log; }
    }

    private object Call(string method, params object[] args)
    {
        using (_context.EnterContextualReflection())
        {
            try
            {
                return _host.GetMethod(method).Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }

    /// <summary>One typed command, as a line on the Player's standard input.</summary>
    public void Do(string command)
    {
        Call("Execute", command);
    }

    /// <summary>Lets frames run in real time.</summary>
    public void Wait(float seconds)
    {
        Call("Wait", seconds);
    }

    /// <summary>What the `screen` command prints now.</summary>
    public string Screen()
    {
        int start = Log.Length;
        Do("screen");
        return Log.Substring(start);
    }

    /// <summary>Runs frames until the condition holds; false when the time is up.</summary>
    public bool WaitUntil(Func<bool> condition, float seconds = 30)
    {
        Func<bool> check = () => condition();
        return (bool)Call("WaitUntil", check, seconds);
    }

    /// <summary>Runs frames until the screen shows the text.</summary>
    public bool WaitForScreen(string text, float seconds = 30)
    {
        return WaitUntil(() => Screen().Contains(text), seconds);
    }

    /// <summary>Runs frames until the game has printed the text since the given log position.</summary>
    public bool WaitForLog(string text, float seconds = 30, int from = 0)
    {
        return WaitUntil(() => Log.IndexOf(text, from, StringComparison.Ordinal) >= 0, seconds);
    }

    /// <summary>A static member (field or property) of a game or engine type in this run.</summary>
    public object Static(string type, string member)
    {
        using (_context.EnterContextualReflection())
        {
            Type t = Type.GetType(type + ", Assembly-CSharp") ?? Type.GetType(type + ", Stubs");
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            PropertyInfo property = t.GetProperty(member, all);
            return property != null ? property.GetValue(null) : t.GetField(member, all).GetValue(null);
        }
    }

    /// <summary>Quits the program (OnApplicationQuit, OnDestroy, PlayerPrefs saved).</summary>
    public void Dispose()
    {
        Do("quit");
    }
}
