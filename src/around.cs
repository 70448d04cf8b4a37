/*
 * Spins its object about y by speed degrees each frame unless the game is paused.
 */
using UnityEngine;

public class around : MonoBehaviour {

	public GameObject pous_button;
	public float speed;

	void Update(){
		if (pous_button.GetComponent<Pouse> ().time_stop_chack) {
			return;
		}
		transform.Rotate (0, speed, 0);
	}
}
