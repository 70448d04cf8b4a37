/*
 * Swings its object about its own y axis between its starting angle and angleset degrees past it.
 * State 0 turns forward, 1 waits StopTime, 2 turns back and 3 waits again. All of it is skipped
 * while the game is paused.
 */
using UnityEngine;

public class RotateTable : MonoBehaviour {

	public float StopTime;
	public float speed;
	public float angleset;
	public GameObject pous_button;

	private int RotateChecker;

	private Vector3 angle;
	private float time;
	private float angelu;

	void Start () {
		angelu = gameObject.transform.localEulerAngles.y;
		angle = gameObject.transform.localEulerAngles;
	}
	
	void Update () {
		if(pous_button.GetComponent<Pouse>().time_stop_chack){
			return;
		}
		if (RotateChecker == 0) {
			gameObject.transform.Rotate (0f, 0.1f*speed, 0);   //ここ調整すればスピードの調整
			// angle.y counts the turn itself: localEulerAngles.y wraps to 0..360, so it could pass
			// neither test once the turn crosses 0 or 360.
			angle.y += 0.1f*speed;
			// With a start angle of 0, angleset 90 and speed 10, each frame adds 1 degree, so the
			// forward turn ends when angle.y reaches 91, after 91 frames.
			if (angle.y >= angleset + angelu+0.1f) {
				RotateChecker = 1;
				time = 0;
			}
		}
		if (RotateChecker == 1) {
			time += Time.deltaTime;
			if (time >= StopTime) {
				RotateChecker = 2;
			}
		}

		if (RotateChecker == 2) {
			gameObject.transform.Rotate (0f, -0.1f*speed, 0);   //ここ調整すればスピードの調整
			angle.y -= 0.1f*speed;
			// Going back from 91 by 1 degree per frame, the turn stops at 0, which is within the
			// 0.1 margin, so both legs take the same number of frames.
			if (angle.y  <= angelu+0.1f) {
				RotateChecker = 3;
				time = 0;
			}
		}
		if (RotateChecker == 3) {
			time += Time.deltaTime;
			if (time >= StopTime) {
				RotateChecker = 0;
			}
		}
	}
}
