/*
 * Destroys the object on a collision or trigger contact with anything tagged damage2; other damage
 * tags leave it untouched.
 */
using UnityEngine;

public class SampleSquare : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}
	
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "damage2") {
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider collider){
		if (collider.gameObject.tag == "damage2") {
			Destroy(gameObject);
		}
	}
}
