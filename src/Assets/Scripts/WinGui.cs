/*
 * Shows the win screen. When shown, it saves the mission's stars to PlayerPrefs only if they beat
 * the stored count, so a stored 2 stays after a one-star win.
 */
using UnityEngine;

public class WinGui : MonoBehaviour
{
    private bool isShown;

    public void showWin(bool show)
    {
        isShown = show;
        if (show)
        {
            // on garde le meilleur nombre d'etoiles
            string key = "mission_" + Config.currentMISSION.Id;
            if (Config.winNbStar > PlayerPrefs.GetInt(key, 0))
            {
                PlayerPrefs.SetInt(key, Config.winNbStar);
            }
        }
    }

    void OnGUI()
    {
        if (!isShown) return;
        GUI.depth = 0;
        GUI.Label(new Rect(Screen.width / 4, 60, Screen.width / 2, 30), Config.currentMISSION.line1);
        GUI.Label(new Rect(Screen.width / 4, 90, Screen.width / 2, 30), Config.winScore + " " + Config.currentMISSION.starunite);
        GUI.Label(new Rect(Screen.width / 4, 120, Screen.width / 2, 30), Config.winNbStar + " stars");
    }
}
