/*
 * Moves its object up and down along y using a four-state loop in MoveChecker. State 0 rises until
 * the object is Distance above its start, 1 waits StopTime, 2 sinks back and 3 waits again.
 * Nothing advances while the game is paused.
 */
using UnityEngine;

public class UpDown : MonoBehaviour {

	public float Distance;
	public float speed;
	public float StopTime;
	
	private int MoveChecker;
	private Vector3 pos;
	
	private float time;

	public GameObject pouse_button;
	
	void Start () {
		pos = gameObject.transform.position;
	}
	
	void Update () {
		if(pouse_button.GetComponent<Pouse>().time_stop_chack){
			return;
		}
		if (MoveChecker == 0) {
			
			// The step is 0.1*speed units each frame and is not scaled by frame time; with speed 1
			// and Distance 2 the rise takes about 20 frames.
			gameObject.transform.position += new Vector3(0, 0.1f*speed, 0);
			if(gameObject.transform.position.y-pos.y >= Distance){
				MoveChecker = 1;
				time = 0;
			}
		}
		
		if (MoveChecker == 1) {
			time += Time.deltaTime;
			if (time >= StopTime) {
				MoveChecker = 2;
			}
		}
		
		if (MoveChecker == 2) {
			gameObject.transform.position += new Vector3(0, -0.1f*speed, 0);
			
			if (gameObject.transform.position.y-pos.y <= 0){
				MoveChecker = 3;
				time = 0;
			}
		}
		if(MoveChecker == 3) {
			time += Time.deltaTime;
			if (time >= StopTime) {
				MoveChecker = 0;
			}
		}
	}
}
