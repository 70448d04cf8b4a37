/*
 * Handles the player's death and respawn. Hazard tags kill the player when it is tagged ball,
 * while a square-tagged player dies only to damage2. Damage hides the player, its shadow and the
 * pause button, spawns damage_prefab, resets the seesaws and destroys the bullets. The respawn
 * runs two seconds later and reactivation one second after that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerContoroll1 : MonoBehaviour {

	public GameObject RespawnControll;
	public GameObject PlayerShadow;
	public GameObject[] siisoo;
	public int SiisooMax;
	public GameObject damage_prefab;
	public GameObject change_button;
	public GameObject pouse_button;
	public GameObject jyoistick;

	public int PlayerDead;
	
	GameObject[] bullet;

	void Update () {
		// The bullet list is refreshed every frame so Damage can destroy the bullets that were
		// present in the last frame.
		bullet = GameObject.FindGameObjectsWithTag ("bullet");

		// PlayerDead stays 1 only from a Damage call until the next Update clears it.
		PlayerDead = 0;
	}


	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "damage" || collision.gameObject.tag == "damage2" || collision.gameObject.tag == "bullet" || collision.gameObject.CompareTag ("dameido")) {
			if(tag == "ball"){
				Damage();
			}
		}
		if(collision.gameObject.tag == "damage2" && tag == "square") {
			Damage();
		}
	}
	
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "damage" || collision.gameObject.tag == "laser" || collision.gameObject.tag == "damage2") {
			if (tag == "ball"){
				Damage();
			}
		}
		if (collision.gameObject.tag == "damage2" && tag == "square") {
			Damage();
		}
	}

	void Damage(){


		PlayerShadow.SetActive (false);

		pouse_button.SetActive (false);
		
		GameObject.Find ("PlaySE").GetComponent<Play_SE> ().death ();

		Rigidbody body = GetComponent<Rigidbody>();
		body.velocity = Vector3.zero;
		body.angularVelocity = Vector3.zero;
		
		gameObject.transform.rotation = Quaternion.identity;
		
		Instantiate (damage_prefab, gameObject.transform.position, Quaternion.identity);

		gameObject.SetActive (false);

		Invoke ("respon" , 2.0f);

		// Only the first SiisooMax entries of siisoo are reset, so SiisooMax must not exceed the
		// array length.
		for (int i=0; i<SiisooMax; i++) {
			siisoo[i].GetComponent<siisooContoroll>().Reset();
		}

		for (int j = 0; j<bullet.Length; j++) {
			Destroy(bullet[j]);
		}

		PlayerDead = 1;
	}
	
	void respon(){
		RespawnControll.GetComponent<RespownContoroll1> ().Respown ();
		GameObject.Find ("PlaySE").GetComponent<Play_SE> ().respown ();
		Invoke ("activ" , 1.0f);
	}
	void activ(){
		pouse_button.SetActive (true);		
		PlayerShadow.SetActive (true);
		gameObject.SetActive (true);
	}
}
