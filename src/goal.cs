/*
 * Detects the player reaching the goal and fades in the clear screen. While a ball or square stays
 * in the trigger, GOALNUMBER becomes 1, is copied to TotalData and the clear text is shown. After
 * that, Update adds to goalTime, and once FadeStartTime is passed it raises alpha by FadeTime per
 * second on the overlay and the buttons. The static SceneNumber passes StageNumber to the result
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class goal : MonoBehaviour {

	public Image BlackOut;
	public GameObject ClearText;
	public float FadeTime;
	public GameObject HomeButton;
	public GameObject RetryButton;
	public GameObject NextButton;
	public static int SceneNumber;
	public float FadeStartTime;
	public int StageNumber;
	public int GOALNUMBER;

	private float alpha;
	private float goalTime;

	private int NextStageNumber;

	int goalout;
	void Awake(){

		SceneNumber = StageNumber;
		alpha = 0f;
		goalTime = 0f;
	}

	void Start () {
		Time.timeScale = 1;
	}

	void Update () {
		NextStageNumber = GameObject.Find ("TotalData").GetComponent<TestStatic> ().stage;
		goalout = GameObject.Find ("TotalData").GetComponent<TestStatic> ().GoalOut;

		if (GOALNUMBER == 1) {
			goalTime += Time.deltaTime;
		}

		if (goalTime >= FadeStartTime) {
			BlackOut.gameObject.SetActive(true);
			alpha += Time.deltaTime * FadeTime;
			Color blackOutColor = BlackOut.color;
			blackOutColor.a = alpha;
			BlackOut.color = blackOutColor;


			HomeButton.SetActive(true);
			RetryButton.SetActive(true);
			// The Next button appears only when the stored stage is 0, 1 or 2.
			if(NextStageNumber==0 || NextStageNumber==1 || NextStageNumber==2){
				NextButton.SetActive (true);
			}

			// Color channels above 1 show as full white, so only the alpha channel changes the
			// look as it fades in.
			HomeButton.GetComponent<Image>().color= new Color(255.0f,255.0f,255.0f,alpha);
			RetryButton.GetComponent<Image>().color= new Color(255.0f,255.0f,255.0f,alpha);
			NextButton.GetComponent<Image>().color= new Color(255.0f,255.0f,255.0f,alpha);

		}
	}
		
	void OnTriggerStay(Collider collider){
		if (collider.gameObject.tag == "ball" || collider.gameObject.tag == "square") {
			GOALNUMBER = 1;

			GameObject.Find("TotalData").GetComponent<TestStatic>().GoalNumber = GOALNUMBER;
			ClearText.SetActive(true);
		}
	}
	
	public static int getSceneNumber(){
		return SceneNumber;
	}

}
