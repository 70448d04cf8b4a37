using UnityEngine;

public class WindScript : MonoBehaviour {
	/// <summary>
	/// Used as upward force every physics step, not as a velocity.
	/// </summary>
	public float speed = 10; // Wind speed

	// If an collider is inside the wind area:
	void OnTriggerStay (Collider collider) {
		// If it's an ball or ring:
		if (collider.gameObject.tag == "ball" || collider.gameObject.tag == "ring") {
			// Add's upwards force
			collider.GetComponent <Rigidbody>().AddForce (Vector3.up * speed);
		}
	}

	void Update() {
	}
}
