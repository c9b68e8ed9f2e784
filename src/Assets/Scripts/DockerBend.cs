using UnityEngine;

public class DockerBend : MonoBehaviour 
{
	// script sur une trash boat
	private DockerBoat myMission ;
	// Use this for initialization
	void Start () 
	{
		// Must be a direct child of the DockerBoat object.
		myMission=transform.parent.GetComponent<DockerBoat>();
	}
	
	void OnTriggerEnter(Collider check)
	{
		if((check.gameObject.layer==11 && check.gameObject.CompareTag("Aimant")))
		 {
            CanMagnet tmpCan = check.gameObject.GetComponent<CanMagnet>();
			// isInTrash is set before reporting, so the same object counts only once.
			if(tmpCan!=null && !tmpCan.isInTrash)
			{
				tmpCan.isInTrash=true;
				// on informe le gestionnaire
				myMission.OneMoreTrash();
			}
		 }
	}
}
