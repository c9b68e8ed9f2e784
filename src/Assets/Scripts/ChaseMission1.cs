/*
 * Times a search mission and wins it once enough targets are found. Update counts seconds while
 * Config.Step is 1 and shows them with one decimal. Each nextFind call adds a find until
 * Config.currentMISSION.opt2 is reached.
 */
using UnityEngine;

public class ChaseMission1 : MonoBehaviour
{
    // mission de recherche : trouver opt2 cibles cachees
    private ManageMission manageMission;
    private float mytime;
    private int nbFind;

    void Awake()
    {
        manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
    }

    void Update()
    {
        if (Config.Step == 1)
        {
            mytime += Time.deltaTime;
            Config.winScore = mytime.ToString("F1");
        }
    }

    public void nextFind()
    {
        nbFind++;
        if (nbFind >= Config.currentMISSION.opt2)
        {
            Config.currentScore = mytime;
            // Seconds are truncated before grading: with star3 = 60 and star2 = 90, 75.8 s gives s
            // = 75 and two stars.
            int s = (int)mytime;
            if (s <= Config.currentMISSION.star3)
            {
                Config.winNbStar = 3;
            }
            else if (s <= Config.currentMISSION.star2)
            {
                Config.winNbStar = 2;
            }
            else
            {
                Config.winNbStar = 1;
            }
            Config.winScore = s.ToString();
            manageMission.WinMission();
        }
    }
}
