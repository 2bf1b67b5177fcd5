using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host as the README does, with a PlayerPrefs file of its own, and plays
/// through the host's typed commands.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string prefs = Path.GetTempFileName();
    protected readonly List<string> log = new List<string>();

    protected Play() { StartWith(); }

    /// <summary>Starts the program anew over a PlayerPrefs file that holds these lines (key, tab, value).</summary>
    protected void StartWith(params string[] saved)
    {
        File.WriteAllLines(prefs, saved);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Restart();
    }

    /// <summary>What a new start of the program does: script statics are new, the saved file stays.</summary>
    protected void Restart()
    {
        Camera_move.x_position = Camera_move.z_position = 0;
        Host.Start();
        Engine.output = log.Add;
        Do("wait 0.1");
    }

    public void Dispose() { File.Delete(prefs); }

    /// <summary>Runs the commands; none may throw in a script.</summary>
    protected void Do(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
        Assert.Empty(Engine.errors);
    }

    protected static T Get<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }

    protected static Controller_script Controller { get { return Get<Controller_script>("Controller"); } }

    protected static GameController Game { get { return Get<GameController>("GameController"); } }

    protected static string Picture(string path)
    {
        GUITexture gui = Get<GUITexture>(path);
        return gui != null ? gui.texture.name : Get<Renderer>(path).material.mainTexture.name;
    }

    protected static bool Shown(string path) { return Get<Renderer>(path).enabled; }

    /// <summary>The digits a counter shows, highest place first.</summary>
    protected static string Digits(string counter)
    {
        string digits = "";
        for (int place = 100000; place >= 1; place /= 10) digits += Picture(counter + "/number_" + place).Substring("Numbers/".Length);
        return digits;
    }

    protected static float Z(string path) { return GameObject.Find(path).transform.position.z; }

    protected static Vector3 CameraAt() { return GameObject.Find("Camera").transform.position; }

    /// <summary>The player's forward speed over the next half second.</summary>
    protected float Speed()
    {
        float z = Z("Player");
        Do("wait 0.5");
        return (Z("Player") - z) / 0.5f;
    }

    protected void RunTo(float z)
    {
        for (int n = 0; n < 1200 && Z("Player") < z; n++) Do("wait 0.05");
    }

    /// <summary>From the menu into a run, past the intro's first second.</summary>
    protected void StartRun() { Do("click Button_Level", "wait 0.1"); }

    /// <summary>Runs until the run is over and the menu is back.</summary>
    protected void RunOut()
    {
        for (int n = 0; n < 120 && Application.loadedLevel == 2; n++) Do("wait 1");
        Do("wait 0.1");
    }

    protected string Saved(string key)
    {
        foreach (string line in File.ReadAllLines(prefs)) if (line.StartsWith(key + "\t")) return line.Substring(key.Length + 1);
        return null;
    }
}
