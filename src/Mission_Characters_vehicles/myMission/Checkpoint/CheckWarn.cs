using UnityEngine;

public class CheckWarn : MonoBehaviour {
	
	private Material thisRenderer;
	private Material childRenderer;
	public Color color1;
	public Color color2;
	private CheckMain myCheckmain;
	
	public bool isActive;
	
	public CheckWarn nextCheck;
	
	private void Awake () {
		if (GetComponent<MeshCollider>()) GetComponent<MeshCollider>().convex = true;
		thisRenderer = GetComponent<Renderer>().material;
		if (transform.Find("torusgrand")) childRenderer = transform.Find("torusgrand").GetComponent<Renderer>().material;
		myCheckmain = GameObject.Find("Mission").GetComponent<CheckMain>();
		thisRenderer.color = color2;
		if (childRenderer) childRenderer.color = color2;
		stopClignote(false);
	}
	
	public void stopClignote (bool desactive) {
		isActive = false;
		thisRenderer.color = color2;
		if (childRenderer) childRenderer.color = color2;
		gameObject.SetActive(!desactive);
	}
	public void startClignote () {
		isActive = true;
		thisRenderer.color = color1;
		if (childRenderer) childRenderer.color = color1;
	}
	
	private void OnTriggerEnter (Collider check) {
		
		if (isActive && check.gameObject.layer == 8) myCheckmain.validCheckPoint();
		
	}
}
