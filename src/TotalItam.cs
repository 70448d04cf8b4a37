/*
 * Totals the collected items across all saved slots and uses that count to unlock stage-select
 * entries and show progress toward the next unlock. Start walks nine pages, five items and three
 * slots through TestStatic.Load on the TotalData object and counts the results equal to 1. It then
 * activates each OpenScene object whose threshold is met. Update rewrites the progress label from
 * that fixed count every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalItam : MonoBehaviour {

	private int LoadN;
	private int TotalLoad;

	public Text ItemTotal;

	public GameObject text;
	public GameObject text1;

	/// <summary>
	/// Each threshold is compared with TotalLoad using &gt;=, so a value of 0 unlocks that entry
	/// immediately. The label logic in Update reads them as an ascending sequence.
	/// </summary>
	public int GoStageSelect2;//2番目のステージに進むための数
	public int GoStageSelect3;//3番目のステージに進むための数
	public int GoStageSelect4;//4番目のステージに進むための数
	public int GoStageSelect5;//5番目のステージに進むための数
	public int GoStageSelect6;//6番目のステージに進むための数
	public int GoStageSelect7;//7番目のステージに進むための数
	public int GoStageSelect8;//8番目のステージに進むための数

	public GameObject OpenScene2;
	public GameObject OpenScene3;
	public GameObject OpenScene4;
	public GameObject OpenScene5;
	public GameObject OpenScene6;
	public GameObject OpenScene7;
	public GameObject OpenScene8;

	public GameObject NotOpenScene2;
	public GameObject NotOpenScene3;
	public GameObject NotOpenScene4;
	public GameObject NotOpenScene5;
	public GameObject NotOpenScene6;
	public GameObject NotOpenScene7;
	public GameObject NotOpenScene8;

	void Start(){
		//ループで回収したアイテムの数をカウントする
		for (int st = 0; st <= 8; st++) {
			for (int cl = 0; cl <= 4; cl++) {
				for (int rp = 0; rp <= 2; rp++) {
					LoadN=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(st,cl,rp);
					if (LoadN == 1) {
						TotalLoad++;
					}
				}
			}
		}
		
		// Each check is independent, so every threshold reached unlocks its own entry whatever the
		// others hold.
		if (TotalLoad>=GoStageSelect2) {
			NotOpenScene2.SetActive(false);
			OpenScene2.SetActive(true);
		}		
		if (TotalLoad>=GoStageSelect3) {
			NotOpenScene3.SetActive(false);
			OpenScene3.SetActive(true);
		}
		if (TotalLoad>=GoStageSelect4) {
						NotOpenScene4.SetActive(false);
						OpenScene4.SetActive(true);
				}	
				if (TotalLoad>=GoStageSelect5) {
						NotOpenScene5.SetActive(false);
						OpenScene5.SetActive(true);
				}
				if (TotalLoad>=GoStageSelect6) {
						NotOpenScene6.SetActive(false);
						OpenScene6.SetActive(true);
				}	
				if (TotalLoad>=GoStageSelect7) {
						NotOpenScene7.SetActive(false);
						OpenScene7.SetActive(true);
				}				
				if (TotalLoad>=GoStageSelect8) {
						NotOpenScene8.SetActive(false);
						OpenScene8.SetActive(true);
				}

	}

	void Update () {
		// Later matches overwrite earlier ones, so the label shows the first threshold not yet
		// reached. With thresholds 5, 10 and 15 and TotalLoad 7, the second branch writes NEXT
		// 7/10 and the third does not fire. At exactly 5, the first and second both match and the
		// second wins, giving NEXT 5/10.
		if (TotalLoad<=GoStageSelect2) {
			ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect2;
				}
				if (TotalLoad>=GoStageSelect2) {
			ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect3;
				}
				if (TotalLoad>=GoStageSelect3) {
						ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect4;
				}
				if (TotalLoad>=GoStageSelect4) {
						ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect5;
				}	
				if (TotalLoad>=GoStageSelect5) {
						ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect6;
				}
				if (TotalLoad>=GoStageSelect6) {
						ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect7;
				}
				if (TotalLoad>=GoStageSelect7) {
						ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/"+GoStageSelect8;
				}
				if (TotalLoad>=GoStageSelect8) {
						// Once the last threshold is met, the target shown is the fixed 120.
						ItemTotal.GetComponent<Text>().text = "NEXT "+TotalLoad+"/120";
				}
				// This swaps text for text1 when the count reaches 120, and it is the only place
				// either object is touched.
				if(TotalLoad>=120){
		text.SetActive (false);
		text1.SetActive (true);
				}	
	}
}
