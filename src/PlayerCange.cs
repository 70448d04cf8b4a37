/*
 * A button handler that calls Cange on both the player and its shadow.
 */
using UnityEngine;

public class PlayerCange : MonoBehaviour {

	public GameObject Player;
	public GameObject Player_shadow;
	public void CangeButton(){
		Player.GetComponent<mesh486> ().Cange ();
		Player_shadow.GetComponent<mesh4860> ().Cange ();
	}
}
