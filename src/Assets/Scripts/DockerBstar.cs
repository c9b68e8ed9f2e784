/*
 * On layer-8 contact, hides itself and reports one star to the parent DockerBoat, so each star
 * counts once.
 */
using UnityEngine;

public class DockerBstar : MonoBehaviour 
{
	private DockerBoat myWaterLand;
	void Start()
	{
		myWaterLand=transform.parent.GetComponent<DockerBoat>();
	}
	
	void OnTriggerEnter(Collider check)
	{
        // Player : 8
		if((check.gameObject.layer==8))
		{
			gameObject.SetActive(false);
			myWaterLand.getStar();
		}
	}
}
