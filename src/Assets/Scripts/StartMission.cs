/*
 * Marks a mission's launch spot and its per-mission settings. When the player enters, it asks the
 * ManageMission on its parent to prepare this mission, so markers must be children of that object.
 */
using UnityEngine;

public class StartMission : MonoBehaviour
{
    // une balise de mission, enfant de "Missions"
    public int ID;
    public int nbMission;
    public Transform SpawnStart;
    public Transform ReSpawn;
    public GameObject[] HideObject_M;
    public float Speed_M;
    public float CamAngleY;
    public float CamUpY;
    public float CamRight;
    public bool CanCrash = true;
    public bool StartAir;

    void OnTriggerEnter(Collider check)
    {
        // Player : 8
        if (check.gameObject.layer == 8)
        {
            transform.parent.GetComponent<ManageMission>().PreLaunchMission(this);
        }
    }
}
