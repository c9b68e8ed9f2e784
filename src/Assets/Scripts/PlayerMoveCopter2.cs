using UnityEngine;

public class PlayerMoveCopter2 : MonoBehaviour
{
    // la mission en cours s'enregistre ici pour le 2ieme bouton
    public DemolitionHeli myDemolitionMain;
    public DockerBoat myDockerBoat;
    public NoEscapeRocket myEscapeRocket;
    public NoEscapeMagnet myEscapeMagnet;

    private ManageMission manageMission;

    void Start()
    {
        manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
    }

    void Update()
    {
        // decollage : la mission commence quand l'helico quitte son point de depart
        if (Config.MissionStep == 2 && Config.Step == 5 && transform.position != manageMission.currentMissionStart.SpawnStart.position)
        {
            Config.Step = 1;
        }
    }

    // l'helico s'arrete
    public void Reset()
    {
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
    }

    // l'helico se remet droit, meme cap
    public void Repair()
    {
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
    }

    public void SecondBT()
    {
        if (myDemolitionMain) myDemolitionMain.SecondBT();
        else if (myDockerBoat) myDockerBoat.SecondBT();
        else if (myEscapeRocket) myEscapeRocket.SecondBT();
        else if (myEscapeMagnet) myEscapeMagnet.SecondBT();
    }
}
