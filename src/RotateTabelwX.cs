/*
 * Rocks its object about x in a four-state loop in RotateChecker. State 0 turns forward for
 * time_time seconds, 1 waits StopTime, 2 turns back for time_time and 3 waits again. All of it is
 * skipped while the game is paused.
 */
using UnityEngine;


public class RotateTabelwX : MonoBehaviour {
	
	public float StopTime;
	public float time_time;
	public float speed;
	public GameObject pous_button;

	private int RotateChecker;

	private Vector3 angle;
	private float time;
	private float angelu;
	
	void Start () {
		angelu = gameObject.transform.rotation.z;
		angle = gameObject.transform.localEulerAngles;
	}
	
	void Update () {
		if(pous_button.GetComponent<Pouse>().time_stop_chack){
			return;
		}
		if (RotateChecker == 0) {
			// The turn is 0.1*speed degrees for each frame in the phase; with speed 10 at 60
			// frames per second and time_time 1, that is about 60 degrees.
			gameObject.transform.eulerAngles += new Vector3 (0.1f*speed, 0, 0);
			time += Time.deltaTime;
			if (time > time_time) {
				RotateChecker = 1;
				time = 0;
			}
		}
		
		if (RotateChecker == 1) {
			time += Time.deltaTime;
			if (time >= StopTime) {
				RotateChecker = 2;
				time = 0;
			}
		}
		
		if (RotateChecker == 2) {
			gameObject.transform.eulerAngles -= new Vector3 (0.1f*speed, 0, 0);
			time += Time.deltaTime;
			if (time > time_time) {
				RotateChecker = 3;
				time = 0;
			}
		}
		
		if (RotateChecker == 3) {
			time += Time.deltaTime;
			if (time >= StopTime) {
				RotateChecker = 0;
				time=0;
			}
		}
	}
}
