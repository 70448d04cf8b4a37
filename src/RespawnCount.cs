/*
 * When the ball or square touches this object, it tells RespownContoroll1 to use the second
 * respawn point.
 */
using UnityEngine;

public class RespawnCount : MonoBehaviour {

	public GameObject RespawnControll1;

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "ball"||collision.gameObject.tag == "square") {
			RespawnControll1.GetComponent<RespownContoroll1>().count1();
		}
	}
}
