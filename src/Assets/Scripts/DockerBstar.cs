using UnityEngine;

public class DockerBstar : MonoBehaviour 
{
	private DockerBoat myWaterLand;
	void Start()
	{
		myWaterLand=(DockerBoat)transform.parent.GetComponent(typeof(DockerBoat));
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
