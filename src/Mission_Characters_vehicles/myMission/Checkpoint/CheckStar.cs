/*
 * Collectible star on the course: when a layer-8 object enters it, the star hides itself and
 * reports to the CheckMain on its parent, so each star counts once.
 */
using UnityEngine;

public class CheckStar : MonoBehaviour {

	private CheckMain myMission;
	
	private void Start () {
		myMission = transform.parent.GetComponent<CheckMain>();
	}
	
	private void OnTriggerEnter (Collider check) {
		if (check.gameObject.layer == 8) {
			gameObject.SetActive(false);
			myMission.getStar();
		}
	}
}
