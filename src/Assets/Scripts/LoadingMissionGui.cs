/*
 * Draws the mission briefing or a refuel notice each GUI pass while showLoadingMission has it
 * shown.
 */
using UnityEngine;

public class LoadingMissionGui : MonoBehaviour
{
    private bool isShown;
    private int panel;

    // panel 0 : briefing de la mission, panel 1 : plein d'essence
    public void showLoadingMission(bool show, int panel)
    {
        isShown = show;
        this.panel = panel;
    }

    void OnGUI()
    {
        if (!isShown) return;
        GUI.depth = 0;
        string[] lines = { "Refuel" };
        // Any panel other than 0 shows only "Refuel". Lines are 30 px apart from y = 60, so the
        // nine briefing lines end at y = 300.
        if (panel == 0)
        {
            OneMission m = Config.currentMISSION;
            lines = new string[] { "Mission " + Config.nbMission, m.line1, m.line2, m.introCam1, m.introCam2, m.introCam3, m.starmsg,
                "3 stars : " + m.starsigne3 + " " + m.star3 + " " + m.starunite, "2 stars : " + m.starsigne2 + " " + m.star2 + " " + m.starunite };
        }
        for (int i = 0; i < lines.Length; i++)
        {
            GUI.Label(new Rect(Screen.width / 4, 60 + i * 30, Screen.width / 2, 30), lines[i]);
        }
    }
}
