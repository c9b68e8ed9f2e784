using UnityEngine;

public class CheckStar : MonoBehaviour {

	private CheckMain myMission;
	
	private void Start () {
		myMission = (CheckMain)transform.parent.GetComponent(typeof(CheckMain));
	}
	
	private void OnTriggerEnter (Collider check) {
		if (check.gameObject.layer == 8) {
			gameObject.SetActive(false);
			myMission.getStar();
		}
	}
}
