using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;

/// <summary>
/// Drives the start program in-process, as a user would: each test starts from the menu.
/// </summary>
public static class TestGame
{
    static TestGame()
    {
        string data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", data);
    }

    static readonly StringWriter output = new StringWriter();

    public static Runner Runner { get; } = new Runner(output);

    /// <summary>
    /// What the screen command prints: the scene's name, then each text shown.
    /// </summary>
    public static string Screen()
    {
        output.GetStringBuilder().Clear();
        Runner.Execute("screen");
        return output.ToString();
    }

    /// <summary>
    /// Launches (or returns to build index 0) and confirms the start screen: the main menu shows.
    /// </summary>
    public static void ToMainMenu()
    {
        Time.timeScale = 1;
        MenuSceneMan.WhichMenuToGoto = Menus.StartMenu;
        // A launch by the platform's lobby start sets it for good.
        MenuSceneMan.DontGotoStart = false;
        Runner.Boot();
        Run("seconds 4", "press Return", "frames 3");
    }

    public static void Run(params string[] commands)
    {
        foreach (string c in commands)
            Runner.Execute(c);
    }

    /// <summary>
    /// A local two-player match on the default arena, past its countdown.
    /// </summary>
    public static void LocalMatch()
    {
        ToMainMenu();
        Refs.Ref.GM.StartLocalMatch();
        Run("seconds 6");
    }

    /// <summary>
    /// The start program launched on its own, as a user starts it, on that save folder: what it
    /// printed.
    /// </summary>
    public static string Launch(string dataPath, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", typeof(Runner).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
        start.Environment["GAME_DATA_PATH"] = dataPath;
        using (Process game = Process.Start(start))
        {
            game.StandardInput.Write(string.Join("\n", commands));
            game.StandardInput.Close();
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            return output;
        }
    }

    /// <summary>
    /// Runs frames until the condition holds, a minute at most.
    /// </summary>
    public static void Until(Func<bool> condition)
    {
        for (int i = 0; i < 240 && !condition(); i++)
            Run("frames 15");
        Xunit.Assert.True(condition());
    }
}
