using UnityEngine;

/// <summary>
/// Moves the player by the joystick while enabled, and switches it between ball and square: its
/// tag, which the other scripts read, and its mesh.
/// </summary>
public class mesh486 : MonoBehaviour {

	public Mesh BallMesh;
	public Mesh SquareMesh;
	//ジョイスティックで押す強さ
	public float speed;

	void Update () {
		Vector3 move = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
		GetComponent<Rigidbody> ().AddForce (move * speed);
	}

	public void Cange () {
		if (tag == "ball") {
			tag = "square";
			GetComponent<MeshFilter> ().mesh = SquareMesh;
		} else {
			tag = "ball";
			GetComponent<MeshFilter> ().mesh = BallMesh;
		}
	}
}
