using UnityEngine;

/// <summary>
/// A seesaw that a death puts back as it stood at the start.
/// </summary>
public class siisooContoroll : MonoBehaviour {

	private Vector3 pos;
	private Quaternion rot;

	void Start () {
		pos = gameObject.transform.position;
		rot = gameObject.transform.rotation;
	}

	public void Reset () {
		gameObject.transform.position = pos;
		gameObject.transform.rotation = rot;
		Rigidbody body = GetComponent<Rigidbody> ();
		body.velocity = Vector3.zero;
		body.angularVelocity = Vector3.zero;
	}
}
