/*
 * Cone obstacle that, while Config.Step is 1, reports each entry by a layer-8 object to the
 * Mission's CheckMain. CheckMain adds a point and marks the run as having touched a cone.
 */
using UnityEngine;

public class ConeTouched : MonoBehaviour {
	
	private CheckMain myCheckmain;
	
	private void Awake () {
		if (GetComponent<MeshCollider>()) GetComponent<MeshCollider>().convex = true;
		myCheckmain = GameObject.Find("Mission").GetComponent<CheckMain>();
	}
	
	private void OnTriggerEnter(Collider check) {
		if (Config.Step != 1) return;
		if (check.gameObject.layer == 8) myCheckmain.TouchCone();
	}
}
