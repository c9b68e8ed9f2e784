/*
 * Acts as a trigger zone that reports layer-8 entries to the FlyingCowMission set in the
 * inspector, with its ID, ignoring colliders named "Trash". It counts overlaps so ExitSlowMode is
 * called only when the last one leaves.
 */
using UnityEngine;

public class DockerBslow1 : MonoBehaviour {
    public int ID;
    public FlyingCowMission myMission;
    private int nbCol;
    // Use this for initialization
    void Start()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 8 && other.name != "Trash")
        {
            nbCol++;
            myMission.EnterSlowMode(ID);
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 8 && other.name != "Trash")
        {
            nbCol--; // les trashs peuvent passer
            if (nbCol <= 0)
            {
                myMission.ExitSlowMode();
                nbCol = 0;
            }
        }
    }
}
