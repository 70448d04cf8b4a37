/*
 * Destroys this object when a collider tagged Fire enters its trigger.
 */
using UnityEngine;

public class destroye_ring : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		if (collider.gameObject.tag == "Fire") {
			Destroy(gameObject);
		}
	}
}
