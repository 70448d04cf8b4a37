/*
 * Result-screen buttons that load the same stage, the stage select scene or the next stage. Start
 * builds the scene names from goal.SceneNumber, so for number 3 Retry is Stage3 and NextStage is
 * Stage4. Push lets only the first button press start a load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResultScene : MonoBehaviour {

	private string Retry;
	private string NextStage;

	private bool Push;

	string stage = "Stage";


	void Start () {
		int sceneNumber = goal.SceneNumber;
		Retry = stage + sceneNumber;
		sceneNumber++;
		NextStage = stage + sceneNumber;
		Push = false;
	}
	
	void Update () {
	}

	public void OnButtonClickRetry()
	{
		if (!Push) {
			GameObject.Find ("PlaySE").GetComponent<Play_SE> ().tapbutton ();
			SceneManager.LoadSceneAsync (Retry);
			Push = true;
		}
	}

	public void OnButtonClickStageSelect()
	{
		if (!Push) {
			GameObject.Find ("PlaySE").GetComponent<Play_SE> ().tapbutton ();
			SceneManager.LoadSceneAsync ("StageSelectScene");
			Push = true;
		}
	}

	public void OnButtonClickNextStage()
	{
		if (!Push) {
			GameObject.Find ("PlaySE").GetComponent<Play_SE> ().tapbutton ();
			for (var i = 0; i <= 2; i++) {
				// Going to the next stage clears the three item counts and then advances the
				// stored stage number.
				GameObject.Find ("TotalData").GetComponent<TestStatic> ().itemn [i] = 0;
			}
			GameObject.Find ("TotalData").GetComponent<TestStatic> ().stage++;
			
			SceneManager.LoadSceneAsync (NextStage);
			Push = true;
		}
	}
}
