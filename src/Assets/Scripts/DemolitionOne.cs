using UnityEngine;

/// <summary>
/// Needs an object named "Mission" carrying a DemolitionCount.
/// </summary>
public class DemolitionOne : MonoBehaviour {
    public Transform balloonExplode;
	// on a besoin d'appeler le fonction demolitionTouch du manageDemolition
	private DemolitionCount myDemoCount ;
    public bool isDead;

	void Start () {
		// on recup le handle sur le manageDemo	
		myDemoCount=GameObject.Find("Mission").GetComponent<DemolitionCount>();
        isDead = false;
	}

	// si on touche le joueur -> touchPlayer !
	void OnTriggerEnter(Collider check)
	{
        // Player : 8
		 if((check.gameObject.layer==8) && !isDead)
		 {
			isDead=true;
			myDemoCount.touchObject(); // on informe le gestionnaire
			GetComponent<AudioSource>().Play();
            if (balloonExplode != null)
            {
                Instantiate(balloonExplode, transform.position + Vector3.up*1f, transform.rotation);
            }
		 }
	}	
	
}
