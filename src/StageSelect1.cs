/*
 * Button handler that loads the stage select scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageSelect1 : MonoBehaviour {

	public void Push(){
		SceneManager.LoadSceneAsync ("StageSelectScene");
	}
}
