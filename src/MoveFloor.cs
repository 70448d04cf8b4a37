/*
 * Moves its object back and forth along x using a four-state loop in MoveChecker. State 0 moves
 * right until the object is Distance past its start, 1 waits StopTime seconds, 2 moves left back
 * to the start and 3 waits again. Nothing advances while the pause object reports time_stop_chack.
 */
using UnityEngine;

public class MoveFloor : MonoBehaviour {

	public float Distance;
	public float speed;
	public float StopTime;
	public GameObject pous_button;
	
	private int MoveChecker;
	private Vector3 pos;
	
	private float time;
	
	void Start () {
		pos = gameObject.transform.position;
	}
	
	void Update () {
		if(pous_button.GetComponent<Pouse>().time_stop_chack){
			return;
		}
		if (MoveChecker == 0) {
			
			// The step is 0.1*speed units each frame and is not scaled by frame time; with speed 1
			// and Distance 2 the rise takes about 20 frames.
			gameObject.transform.position += new Vector3(0.1f *speed, 0, 0);
			if(gameObject.transform.position.x-pos.x >= Distance){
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
			gameObject.transform.position += new Vector3(-0.1f*speed, 0, 0);
			
			if (gameObject.transform.position.x-pos.x <= 0){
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
