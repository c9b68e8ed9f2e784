// The start: plays Unity's part. Loads the game's first scene, then the hub, then runs frames of a
// fixed step while it reads the player's input as commands, one a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        // Scenes are registered before any load; "Hub" is then registered again so that its
        // builder, after Scenes.Hub, also applies the command-line settings to the new
        // ManageMission, on this load and on every later load of the hub.
        Scenes.Register();
        // the hub's debug settings, as set in Unity's inspector, e.g. DirectLaunch TestMission=7 DirectWin
        Host.RegisterScene("Hub", () => Inspect(Scenes.Hub(), args));
        // InitStep is loaded and given a frame first, so the mission catalogue is written before
        // the hub is built.
        SceneManager.LoadScene("InitStep");
        Host.Frame();
        SceneManager.LoadScene("Hub");
        Host.Frame();
        string line;
        // ReadLine gives null at the end of input, which ends the program as quit does; a blank
        // line gives no words and is skipped.
        while ((line = Console.ReadLine()) != null)
        {
            // Piped input is echoed, so the output shows each command next to its result.
            if (Console.IsInputRedirected) Host.Print("> " + line);
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0 && !Command(words)) return;
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Host.Print("commands: wait SECONDS | move X Y Z | touch NAME [NAME2] | send NAME METHOD | tap | load SCENE | quit");
            }
        }
    }

    /// <summary>
    /// A setting is NAME, which sets a bool field to true, or NAME=ID, which sets the field to the
    /// StartMission on the hub's child M+ID. For example, TestMission=7 takes M7's StartMission. An
    /// unknown field or a missing marker is printed and skipped.
    /// </summary>
    static void Inspect(ManageMission manage, string[] settings)
    {
        foreach (string setting in settings)
        {
            string[] pair = setting.Split('=');
            Transform marker = manage.transform.Find("M" + pair[pair.Length - 1]);
            System.Reflection.FieldInfo field = typeof(ManageMission).GetField(pair[0]);
            if (field == null || pair.Length > 1 && !marker) { Host.Print("no hub setting " + setting); continue; }
            object value = pair.Length == 1 ? (object)true : marker.GetComponent<StartMission>();
            field.SetValue(manage, value);
        }
    }

    /// <summary>
    /// Invariant culture makes 1.5 parse the same way on any locale.
    /// </summary>
    static float Number(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static GameObject Named(string name)
    {
        GameObject g = GameObject.Find(name);
        if (!g) Host.Print("no active object named " + name);
        return g;
    }

    /// <summary>
    /// Returns false only for quit. wait returns without calling Frame here. Every other command
    /// runs one frame afterwards, even when a named object was not found.
    /// </summary>
    static bool Command(string[] w)
    {
        GameObject a, b;
        switch (w[0])
        {
            case "quit": return false;
            case "wait": Host.Wait(Number(w[1])); return true;
            case "move":
                a = Named("Player");
                if (a) a.transform.position = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
                break;
            case "touch":
                a = Named(w[1]);
                // With one name, that object touches the Player.
                b = Named(w.Length > 2 ? w[2] : "Player");
                if (a && b) Host.Touch(a, b);
                break;
            case "send":
                a = Named(w[1]);
                if (a) a.SendMessage(w[2]);
                break;
            case "tap": Host.Tap(); break;
            case "load": SceneManager.LoadScene(w[1]); break;
            default: throw new FormatException();
        }
        Host.Frame();
        return true;
    }
}
