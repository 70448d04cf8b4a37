using UnityEngine;

public class FallFloor : MonoBehaviour {

	public float delay;
	public float risettime;

	private Vector3 pos;

	/// <summary>
	/// A contact from the square schedules Fall, unless a fall or its reset is already pending.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag ("square") && !IsInvoking ()) {
			Invoke ("Fall", delay);
		}
	}

	void Fall(){
		GetComponent<Rigidbody> ().isKinematic = false;
		Invoke ("posriset", risettime);
	}
	void posriset(){
		gameObject.transform.position = pos;
		gameObject.transform.rotation = Quaternion.identity;
		// Kinematic again, so the floor stays at its start position until it is touched next.
		GetComponent<Rigidbody> ().isKinematic = true;
	}
	void Start () {
		pos = GetComponent<Transform> ().position;
	}
}
