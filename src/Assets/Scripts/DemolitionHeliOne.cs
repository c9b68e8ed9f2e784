/*
 * Acts as a destructible target made of rigidbody pieces that stay kinematic until hit. When a
 * Rocket-tagged collider on layer 8 enters its trigger, it marks itself dead, notifies
 * DemolitionHeli if one was found, and throws its pieces apart.
 */
using UnityEngine;

public class DemolitionHeliOne : MonoBehaviour {

	// on a besoin d'appeler le fonction demolitionTouch du manageDemolition
	private DemolitionHeli myDemoCount ;
    public bool isDead;
    private Rigidbody[] AllChildren;
	void Awake() 
	{
        AllChildren = gameObject.GetComponentsInChildren<Rigidbody>();
	}

	void Start () 
	{
        // DemolitionHeli is only looked for in mission type 30, on the grandparent; in any other
        // case myDemoCount stays null and the notification is skipped.
        if (Config.currentMISSION.Type == 30)
        {
            // on recup le handle sur le manageDemo	
            myDemoCount = transform.parent.parent.GetComponent<DemolitionHeli>();
        }
        isDead = false;
        foreach (Rigidbody child in AllChildren)
        {
            child.isKinematic = true;
        }
        
	}
	
	// si on touche le joueur -> touchPlayer !
	void OnTriggerEnter(Collider check)
	{
        // Player : 8
        if ((check.gameObject.layer == 8) && !isDead && check.gameObject.CompareTag("Rocket"))
		 {
            // isDead makes the explosion happen only once per target.
            isDead = true;
            if (myDemoCount != null)
            {
                myDemoCount.touchObject(); // on informe le gestionnaire 
            }
            AddForceExplosion();
		 }
	}


    private void AddForceExplosion()
    {
        foreach (Rigidbody child in AllChildren)
        {
            child.isKinematic = false;
            // The same random value scales both the z force and the x torque; VelocityChange sets
            // velocity directly, so the result does not depend on each piece's mass.
            int nbRnd = Utils.nbRandomSens();
            child.AddRelativeForce(10 * Utils.nbRandomSens3(), 20, 40 * nbRnd, ForceMode.VelocityChange);
            child.AddRelativeTorque(10 * nbRnd, 10 * Utils.nbRandomSens(), 0, ForceMode.VelocityChange);
            // The pieces are retagged after the blast.
            child.gameObject.tag = "cow";
        }
    }
	
}
