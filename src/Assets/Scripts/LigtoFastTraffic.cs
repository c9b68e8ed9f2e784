using UnityEngine;

public class LigtoFastTraffic : MonoBehaviour
{
    // les interrupteurs du trafic
    public static bool desibleSpawn;
    public static bool inMission;
}
