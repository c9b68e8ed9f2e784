/*
 * Keeps static garage flags and logs the garage prompt's events. ShowMessage also records that the
 * prompt was shown, and PauseGui sets visitedGarage.
 */
using UnityEngine;

public static class GarageAnalytics
{
    public static bool showedGarage;
    public static bool visitedGarage;
    // secondes de jeu avant de proposer le garage
    public static float gameplayTime = 120f;

    public static void ShowMessage()
    {
        showedGarage = true;
        GoogleAnalytics.Instance.LogEvent("Garage", "Show Message", "", 0);
    }

    public static void messageOk()
    {
        GoogleAnalytics.Instance.LogEvent("Garage", "Message OK", "", 0);
    }

    public static void messageCancel()
    {
        GoogleAnalytics.Instance.LogEvent("Garage", "Message Cancel", "", 0);
    }
}
