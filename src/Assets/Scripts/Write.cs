/*
 * Holds the on-screen texts and the guide arrow. Missions set an objective, a timed instruction
 * and a limit line through its methods. OnGUI draws them at depth 1, so depth-0 panels such as the
 * win screen draw over them. LateUpdate places the arrow on the chosen target after each frame's
 * moves.
 */
using UnityEngine;

public class Write : MonoBehaviour
{
    // la fleche qui guide le joueur
    public Transform beacon;
    public bool hasFailedExplication;
    public string failedExplication = string.Empty;

    private string topLeft;
    private int topLeftColor;
    private bool topLeftBig;
    private string instruction;
    private float instructionStart;
    private float instructionEnd;
    private string limit;
    private Transform beaconTarget;
    private Color[] colors = { Color.white, Color.red, Color.green };

    // l'objectif en haut a gauche
    public void ecrireTopLeft(string text, int color, bool big)
    {
        topLeft = text;
        topLeftColor = color;
        topLeftBig = big;
    }

    // duration 0 : jusqu'a InstructionEnd
    public void InstructionMsg(string text, float duration, float delay)
    {
        instruction = text;
        instructionStart = Time.time + delay;
        // A duration of 0 or less keeps the text until InstructionEnd. Duration 3 with delay 1 at
        // time 10 shows it from 11 until just before 14.
        instructionEnd = duration > 0 ? instructionStart + duration : float.MaxValue;
    }

    public void InstructionEnd()
    {
        instruction = null;
    }

    public void ecrireLimit(bool on, string text)
    {
        limit = on ? text : null;
    }

    public void Clear()
    {
        topLeft = null;
        instruction = null;
        limit = null;
    }

    public void changeBeacon(Transform target)
    {
        beaconTarget = target;
    }

    void LateUpdate()
    {
        if (beacon && beaconTarget)
        {
            beacon.position = beaconTarget.position;
        }
    }

    void OnGUI()
    {
        GUI.depth = 1;
        // The color argument indexes colors: 0 white, 1 red, 2 green.
        GUI.color = colors[topLeftColor];
        GUI.Label(new Rect(10, 10, Screen.width / 2, 40), topLeft, GUI.skin.GetStyle(topLeftBig ? "BigLabel" : "Label"));
        GUI.color = Color.white;
        if (Time.time >= instructionStart && Time.time < instructionEnd)
        {
            GUI.Label(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, 40), instruction);
        }
        GUI.Label(new Rect(Screen.width / 4, 60, Screen.width / 2, 40), limit);
    }
}
