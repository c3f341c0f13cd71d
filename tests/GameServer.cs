using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// The game-server stand-in (stubs/GameServer) as a child process on the loopback ports that the
/// Load scene names (9100 for the game, 5001 for stats). What it prints is kept in <see cref="Log"/>.
/// </summary>
public sealed class GameServer : IDisposable
{
    private readonly Process _process;
    private readonly StringBuilder _log = new StringBuilder();

    public GameServer() : this(new string[0])
    {
    }

    /// <summary>A server playing by the config with some of its numbers replaced (e.g. "time=8": rounds of 8 seconds).</summary>
    internal GameServer(params string[] config)
    {
        string home = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        // The server is built beside the tests (see Tests.csproj): in its project's bin folder, or
        // next to the tests' own folder when the build uses an artifacts path.
        string configuration = new DirectoryInfo(home).Parent.Name;
        string dll = Path.Combine(home, "..", "..", "GameServer", new DirectoryInfo(home).Name, "GameServer.dll");
        for (string root = home; !File.Exists(dll) && root != null; root = Path.GetDirectoryName(root))
        {
            dll = Path.Combine(root, "stubs", "GameServer", "bin", configuration, "net10.0", "GameServer.dll");
        }
        dll = Path.GetFullPath(dll);

        var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" 9100 5001" + string.Concat(Array.ConvertAll(config, c => " --config " + c)))
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            WorkingDirectory = Path.GetDirectoryName(dll),
        };
        _process = Process.Start(start);
        _process.OutputDataReceived += (s, e) => { if (e.Data != null) { lock (_log) { _log.AppendLine(e.Data); } } };
        _process.ErrorDataReceived += (s, e) => { if (e.Data != null) { lock (_log) { _log.AppendLine(e.Data); } } };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
        Assert.True(WaitForLog("GameServer ready", 30), "the game-server stand-in did not start:\n" + Log);
    }

    public string Log
    {
        get { lock (_log) { return _log.ToString(); } }
    }

    public bool WaitForLog(string text, float seconds)
    {
        var clock = Stopwatch.StartNew();
        while (!Log.Contains(text))
        {
            if (clock.Elapsed.TotalSeconds > seconds || _process.HasExited)
            {
                return Log.Contains(text);
            }
            Thread.Sleep(50);
        }
        return true;
    }

    /// <summary>Stops the server where it stands (it answers nothing) or lets it go on.</summary>
    public void Pause(bool paused)
    {
        Process.Start("kill", (paused ? "-STOP " : "-CONT ") + _process.Id).WaitForExit();
    }

    public void Dispose()
    {
        if (!_process.HasExited)
        {
            _process.Kill(true);
            _process.WaitForExit();
        }
    }
}

/// <summary>One server for all tests that play online.</summary>
[CollectionDefinition("online")]
public class OnlineCollection : ICollectionFixture<GameServer>
{
}
