/*
 * Destroys the object when it collides with, or enters a trigger tagged, damage or damage2.
 */
using UnityEngine;

public class SampleBall : MonoBehaviour {
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "damage" || collision.gameObject.tag == "damage2") {
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider collider){
		if (collider.gameObject.tag == "damage" || collider.gameObject.tag == "damage2") {
			Destroy(gameObject);
		}
	}
}
