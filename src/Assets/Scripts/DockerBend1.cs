using UnityEngine;

/// <summary>
/// Same as DockerBend, but it reports to the FlyingCowMission set in the inspector.
/// </summary>
public class DockerBend1 : MonoBehaviour {
    // script sur une trash
    public  FlyingCowMission myMission;
    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter(Collider check)
    {
        if ((check.gameObject.layer == 11 && check.gameObject.CompareTag("Aimant")))
        {
            CanMagnet tmpCan = check.gameObject.GetComponent<CanMagnet>();
            // isInTrash is set before reporting, so each object counts only once.
            if (tmpCan != null && !tmpCan.isInTrash)
            {
                tmpCan.isInTrash = true;
                // on informe le gestionnaire
                myMission.OneMoreTrash();
            }
        }
    }
}
