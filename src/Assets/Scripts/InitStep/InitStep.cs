using UnityEngine;

public class InitStep : MonoBehaviour
{
    // premiere scene du jeu : on ecrit toutes les missions
    void Awake()
    {
        InitMissions.setAllMissions();
    }
}
