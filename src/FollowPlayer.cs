/*
 * Keeps its object at the offset from targetBall that it had at Start, so it moves with the target
 * every frame.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {
	public Transform targetBall;
	private Vector3 offset;
	void Start () {
		offset = GetComponent<Transform> ().position - targetBall.position;
	}

	void Update () {
		GetComponent<Transform>().position = targetBall.position+offset;
	}
}
