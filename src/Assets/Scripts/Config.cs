using UnityEngine;
using System.Collections.Generic;

public static class Config
{
    public static bool toMenu;
    public static bool missionTutorial;
    public static List<OneMission> AllMissions;
    public static OneMission currentMISSION;
    public static int nbMission;
    public static bool spawnHangar;

    // 5 en attente (vol libre ou avant decollage), 1 mission en cours, 8 chargement, 9 gagne, 6 perdu, 10 essence
    public static int Step;
    // 0 vol libre, 1 briefing, 2 mission lancee, 3 mission finie
    public static int MissionStep;
    public static bool showGUI;

    public static float refreshObjectQualityTime;
    public static bool refreshObjectQuality;

    public static Vector3 ForcePositionCopter;
    public static Quaternion ForceRotationCopter = Quaternion.identity;

    public static int PadMode;

    public static string winScore;
    public static float currentScore;
    public static int currentScore2;
    public static int currentScore3;
    public static int winNbStar;

    // -1 low, 0 medium, 1 high
    public static int Quality;
    public static bool DEBUG;
    public static float ObjectDistance;

    public static GUISkin guiskin;
    public static float WidthRatio = 1f;
}
