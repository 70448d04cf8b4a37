/*
 * Holds the respawn points. RispownCount starts at 0, count1 switches it to 1, and Respown moves
 * Player to the point at that index.
 */
using UnityEngine;

public class RespownContoroll1 : MonoBehaviour {
	public Transform[] respawn;
	int RispownCount;

	public GameObject Player;

	public void count1 () {
		RispownCount = 1;
	}
	public void Respown(){
		
		if(RispownCount == 0){
			Player.transform.position = respawn[RispownCount].transform.position;
		}else if(RispownCount==1){
			Player.transform.position = respawn[RispownCount].transform.position;
		}
	}

}
