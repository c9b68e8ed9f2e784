/*
 * Acts as a trigger zone that tells the parent DockerBoat, with its ID, whenever a layer-8
 * collider enters. It counts overlapping colliders so that ExitSlowMode is called only when the
 * last one leaves.
 */
using UnityEngine;

public class DockerBslow : MonoBehaviour
{
    public int ID;
    private DockerBoat myMission;
    private int nbCol;
    void Start()
    {
        myMission = transform.parent.GetComponent<DockerBoat>();
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            nbCol++;
            myMission.EnterSlowMode(ID);
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 8)
        {
            nbCol--; // les trashs peuvent passer
            // The counter is clamped back to 0 in case exits outnumber entries.
            if (nbCol <= 0)
            {
                myMission.ExitSlowMode();
                nbCol = 0;
            }
        }
    }
}
