using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the player's own scenes and commands, and reads what it printed and shows.</summary>
public abstract class PlayerTest
{
    static PlayerTest() => Scenes.Register();

    protected static string Printed(Action act)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { act(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    protected static string Run(params string[] commands) => Printed(() => { foreach (string c in commands) Player.Command(c); });

    protected static string Load(string scene) => Printed(() => SceneManager.LoadScene(scene));

    /// <summary>A first launch of the trial build, then the scene, as if chosen as the given stage.</summary>
    protected static string Begin(string scene, int stage = 0)
    {
        PlayerPrefs.DeleteAll();
        Load("scTitle");
        PlayerPrefs.SetInt(cCom.NOW_STAGE_NUMBER, stage);
        return Load(scene);
    }

    /// <summary>The line that look prints for the object, or null when it isn't on screen.</summary>
    protected static string Look(string name) =>
        Run("look").Split(Environment.NewLine).FirstOrDefault(line => line.StartsWith(name + " "));

    protected static bool OnScreen(string name) => Player.Find(name) != null;

    protected static string Click(string name, int times = 1) => Run(Enumerable.Repeat("click " + name, times).ToArray());
}
