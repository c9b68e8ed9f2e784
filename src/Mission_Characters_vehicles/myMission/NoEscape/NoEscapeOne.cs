/*
 * Makes an AI car destructible by rockets. While the AI is not finished, a collision with a
 * layer-8 object tagged Rocket throws the body with a random push and spin, calls CarDestroy and
 * sets isDead.
 */
using UnityEngine;

public class NoEscapeOne : MonoBehaviour {
	
	private AIMain myAi;
	
	public bool isDead;

	private void Start () {
		myAi = GetComponent<AIMain>();
	}
	
	private void OnCollisionEnter (Collision check) {
		
		if(check.gameObject.layer == 8 && !myAi.isFinnish && check.gameObject.CompareTag("Rocket")) {
			AddForceExplosion();
			myAi.CarDestroy();
			isDead = true;
		}
		
	}

	private void AddForceExplosion () {
		
		// The same nbRnd value scales both the sideways force and the z torque.
		int nbRnd = Utils.nbRandomSens();
		GetComponent<Rigidbody>().AddRelativeForce(40*nbRnd, 20, 10*Utils.nbRandomSens3(), ForceMode.VelocityChange);
		GetComponent<Rigidbody>().AddRelativeTorque(0,10*Utils.nbRandomSens(),10*nbRnd, ForceMode.VelocityChange);
		
	}
	
}
