/*
 * Draws "Mission failed" while showLost(true) is in force, and below it the failure text when
 * hasFailedExplication is set; the text comes from the Write on Main Camera, found once in Awake.
 */
using UnityEngine;

public class LostGui : MonoBehaviour
{
    private bool isShown;
    private Write myWrite;

    void Awake()
    {
        myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
    }

    public void showLost(bool show)
    {
        isShown = show;
    }

    void OnGUI()
    {
        if (!isShown) return;
        GUI.depth = 0;
        GUI.Label(new Rect(Screen.width / 4, 60, Screen.width / 2, 30), "Mission failed");
        if (myWrite.hasFailedExplication)
        {
            GUI.Label(new Rect(Screen.width / 4, 90, Screen.width / 2, 30), myWrite.failedExplication);
        }
    }
}
