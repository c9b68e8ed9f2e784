/*
 * Calls nextFind on the assigned ChaseMission1 each time a layer-8 collider not named "Trash"
 * enters this trigger.
 */
using UnityEngine;

public class DockerBslow2 : MonoBehaviour {
    public int ID;
    public ChaseMission1 myMission;
    private int nbCol;
    // Use this for initialization
    void Start()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 8 && other.name != "Trash")
        {
            myMission.nextFind();
        }
    }
}
