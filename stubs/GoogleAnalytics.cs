// Stand-in for Google's analytics plug-in and its server: there is no server here,
// so each call prints one line.
using UnityEngine;

public class GoogleAnalytics
{
    public static readonly GoogleAnalytics Instance = new GoogleAnalytics();

    public void LogEvent(string category, string action, string label, long value)
    {
        Debug.Log("analytics: " + category + " / " + action + " / " + label + " / " + value);
    }

    public void LogScreen(string title)
    {
        Debug.Log("analytics screen: " + title);
    }
}
