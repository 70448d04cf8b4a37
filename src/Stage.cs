/*
 * A stage-select button. Start builds the scene name from Stage and SceneStageNumber. On a click
 * it plays a sound and, unless the select view's Push flag is already set, zeros the three item
 * counts, stores S as the stage, sets Push and loads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Stage : MonoBehaviour {

    //シーンの判別
    public int SceneStageNumber;
	public int S;

	string SN;
	string stage = "Stage";


	void Start () {
		SN = stage + SceneStageNumber;
	}

    void Update()
    {

	}

    public void OnButtonClicked()
    {
		GameObject.Find ("PlaySE").GetComponent<Play_SE> ().selecystage ();
		if (!GameObject.Find ("SelectRender").GetComponent<HorizontalSelect>().Push) {
			for(var i = 0; i<=2; i++){
				GameObject.Find("TotalData").GetComponent<TestStatic>().itemn[i] = 0;
				GameObject.Find("TotalData").GetComponent<TestStatic>().stage = S;
				if(i == 2)
				{
					GameObject.Find("SelectRender").GetComponent<HorizontalSelect>().Push = true;
					SceneManager.LoadSceneAsync (SN);
				}
			}
		}
	}
}
