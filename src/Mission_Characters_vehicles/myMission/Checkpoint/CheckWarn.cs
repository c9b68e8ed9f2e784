/*
 * One checkpoint ring in the chain driven by CheckMain. It is coloured color1 while active and
 * color2 otherwise. Only while active does a layer-8 object entering it report to the CheckMain on
 * the object named Mission.
 */
using UnityEngine;

public class CheckWarn : MonoBehaviour {
	
	private Material thisMaterial;
	private Material childMaterial;
	public Color color1;
	public Color color2;
	private CheckMain myCheckmain;
	
	public bool isActive;
	
	public CheckWarn nextCheck;
	
	private void Awake () {
		// Unity mesh colliders must be convex to act as triggers.
		if (GetComponent<MeshCollider>()) GetComponent<MeshCollider>().convex = true;
		thisMaterial = GetComponent<Renderer>().material;
		if (transform.Find("torusgrand")) childMaterial = transform.Find("torusgrand").GetComponent<Renderer>().material;
		myCheckmain = GameObject.Find("Mission").GetComponent<CheckMain>();
		thisMaterial.color = color2;
		if (childMaterial) childMaterial.color = color2;
		stopClignote(false);
	}
	
	public void stopClignote (bool desactive) {
		isActive = false;
		thisMaterial.color = color2;
		if (childMaterial) childMaterial.color = color2;
		// Passing true hides the ring after it is passed; Awake passes false, so every ring stays
		// visible but unlit.
		gameObject.SetActive(!desactive);
	}
	public void startClignote () {
		isActive = true;
		thisMaterial.color = color1;
		if (childMaterial) childMaterial.color = color1;
	}
	
	private void OnTriggerEnter (Collider check) {
		
		if (isActive && check.gameObject.layer == 8) myCheckmain.validCheckPoint();
		
	}
}
