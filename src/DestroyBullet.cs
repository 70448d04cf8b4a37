/*
 * Removes its object on any collision, and on any trigger contact except one tagged laser.
 */
using UnityEngine;

public class DestroyBullet : MonoBehaviour {

	void OnCollisionEnter(Collision collision){
		Destroy (gameObject);
	}

	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "laser") {
			return;
		}
		Destroy (gameObject);
	}
}
