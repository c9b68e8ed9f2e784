using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// starts the game as the example does, from a clean engine and the scripts' static state as new
static class Game
{
    // the scripts' static fields as the game begins, read before any test runs the game
    static readonly Dictionary<FieldInfo, object> initial = typeof(Config).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

    /// <summary>
    /// Host is reset and the statics restored before the scenes are registered again, so no state
    /// from an earlier test reaches this one.
    /// </summary>
    public static ManageMission Start(Action<ManageMission> setup = null)
    {
        Host.Reset();
        // Restores every non-const, non-readonly static field. This is also why the assembly turns
        // off parallel tests, since all tests share these fields.
        foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, field.Value);
        Scenes.Register();
        SceneManager.LoadScene("InitStep");
        Host.Frame();
        ManageMission manage = null;
        // The hub is registered after InitStep's frame, and setup runs inside the hub's build,
        // before the hub's first frame.
        Host.RegisterScene("Hub", () => { manage = Scenes.Hub(); if (setup != null) setup(manage); });
        SceneManager.LoadScene("Hub");
        Host.Frame();
        return manage;
    }

    // the start, on typed input and the hub's settings as arguments
    public static void Run(string input, params string[] args)
    {
        Start();
        // Main reads the console until ReadLine gives null, so finite input makes Main return.
        Console.SetIn(new System.IO.StringReader(input));
        Program.Main(args);
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    /// <summary>
    /// Throws when no active object has that name.
    /// </summary>
    public static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    public static Transform Player { get { return GameObject.Find("Player").transform; } }

    // the copter (or other) touches name, then a frame runs
    public static void Touch(string name, string other = "Player")
    {
        Host.Touch(GameObject.Find(name), GameObject.Find(other));
        Host.Frame();
    }

    // the hub's way into a mission: enter its marker, the briefing, Launch, take-off
    public static void Launch(ManageMission manage, int id)
    {
        Touch("M" + id);
        // The briefing appears after 2 seconds, so Launch is pressed once it shows.
        Host.Wait(2.1f);
        manage.onClickLaunchMission();
        Host.Frame();
        // Climbing 10 units ends the take-off: Config.Step goes from 5 to 1.
        Player.position += Vector3.up * 10;
        Host.Frame();
    }

    // a mission the catalogue does not hold, made in the hub's scene and running
    public static GameObject Mission(OneMission mission, Func<GameObject> build)
    {
        Config.currentMISSION = mission;
        GameObject root = null;
        Host.Build(() => root = build());
        // Step 1 is the state of a running mission, as after a take-off.
        Config.Step = 1;
        Host.Frame();
        return root;
    }

    public static bool Shows(string text) { return Host.Drawn.Contains(text); }
    public static bool Logged(string line) { return Host.Log.Contains(line); }
}
