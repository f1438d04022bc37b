// Drives the game through the player's own classes, one run of the game a test, from clean prefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    protected readonly List<string> Out = new List<string>();
    protected Player P;

    protected GameTest() => P = new Player(prefs, Out.Add);

    /// <summary>The same saved prefs, a new launch of the game.</summary>
    protected void Relaunch() => P = new Player(prefs, Out.Add);

    /// <summary>Typed commands, separated by ';'.</summary>
    protected void Run(string commands)
    {
        foreach (var c in commands.Split(';')) Assert.True(P.Command(c, Out.Add), c);
    }

    /// <summary>First launch: English (or Russian), then the menu.</summary>
    protected void ToMenu(string language = "English") => Run("wait 0.1; click " + language + "; wait 0.6");

    /// <summary>From the menu, Continue with the given level saved; a seed fixes the level's random draws.</summary>
    protected void Enter(int level, string language = "English", int? seed = null)
    {
        ToMenu(language);
        if (seed != null) UnityEngine.Random.InitState(seed.Value);
        PlayerPrefs.SetInt("CurrentLevel", level);
        Run("tap Continued; wait 0.1");
    }

    protected void Won(string scene, int level)
    {
        Assert.Equal(scene, P.Scene);
        Assert.Equal(level, PlayerPrefs.GetInt("CurrentLevel"));
    }

    protected static string Sprite(string name) => Player.Named(name).GetComponent<SpriteRenderer>().sprite.name;

    protected static bool Active(string name) => Player.Named(name).activeInHierarchy;

    protected int Count(string line) => Out.Count(l => l == line);

    public void Dispose() => File.Delete(prefs);
}
