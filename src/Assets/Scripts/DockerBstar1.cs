/*
 * On layer-8 contact, hides itself and reports one star to the FlyingCowMission set in the
 * inspector, so it counts once.
 */
using UnityEngine;

public class DockerBstar1 : MonoBehaviour {
    public FlyingCowMission myWaterLand;
    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter(Collider check)
    {
        // Player : 8
        if ((check.gameObject.layer == 8))
        {
            gameObject.SetActive(false);
            myWaterLand.getStar();
        }
    }
}
