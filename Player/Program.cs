using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game the way the Unity player would: points the engine stand-in at the data and
/// scene folders beside the program and at a data folder for PlayerPrefs (the first argument, so
/// two players can run side by side), loads the scene Load and runs the frames. Each line on
/// standard input is one device command (see README).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string home = AppContext.BaseDirectory;
        string data = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(home, "data"));
        Directory.CreateDirectory(data);

        Host.Start(data, Path.Combine(home, "Resources"), Path.Combine(home, "Scenes"), "Load");
        Host.Run(Console.In);
    }
}
