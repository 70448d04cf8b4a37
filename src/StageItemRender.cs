/*
 * Shows, for one stage-select page, which of fifteen items have been collected, by swapping a
 * not-cleared object for a cleared one. Start reads all fifteen saved values from the TestStatic
 * component on the scene object named TotalData. Each read is indexed by the page number and two
 * zero-based slots, and Update applies the results every frame. Because the values are read only
 * in Start, a save written later while this component is running is not picked up.
 */
using UnityEngine;

public class StageItemRender : MonoBehaviour {

	/// <summary>
	/// This is passed as the first Load argument for every read, so each instance reflects a single
	/// page.
	/// </summary>
	public int StageSelectNumber;//ページ番

	//クリアしていないとき用意されているオブジェクト
	public GameObject NotClearItemStage1on1;
	public GameObject NotClearItemStage1on2;
	public GameObject NotClearItemStage1on3;

	public GameObject NotClearItemStage2on1;
	public GameObject NotClearItemStage2on2;
	public GameObject NotClearItemStage2on3;

	public GameObject NotClearItemStage3on1;
	public GameObject NotClearItemStage3on2;
	public GameObject NotClearItemStage3on3;

	public GameObject NotClearItemStage4on1;
	public GameObject NotClearItemStage4on2;
	public GameObject NotClearItemStage4on3;

	public GameObject NotClearItemStage5on1;
	public GameObject NotClearItemStage5on2;
	public GameObject NotClearItemStage5on3;


	//クリアしたとき用意されているオブジェクト
	public GameObject ClearItemStage1on1;
	public GameObject ClearItemStage1on2;
	public GameObject ClearItemStage1on3;
	
	public GameObject ClearItemStage2on1;
	public GameObject ClearItemStage2on2;
	public GameObject ClearItemStage2on3;
	
	public GameObject ClearItemStage3on1;
	public GameObject ClearItemStage3on2;
	public GameObject ClearItemStage3on3;
	
	public GameObject ClearItemStage4on1;
	public GameObject ClearItemStage4on2;
	public GameObject ClearItemStage4on3;
	
	public GameObject ClearItemStage5on1;
	public GameObject ClearItemStage5on2;
	public GameObject ClearItemStage5on3;

	//セーブデータからの読み込み
	private int Item1on1;
	private int Item1on2;
	private int Item1on3;

	private int Item2on1;
	private int Item2on2;
	private int Item2on3;

	private int Item3on1;
	private int Item3on2;
	private int Item3on3;

	private int Item4on1;
	private int Item4on2;
	private int Item4on3;

	private int Item5on1;
	private int Item5on2;
	private int Item5on3;


	void Start(){
		for (int st = 0; st <= 4; st++) {
			for (int cl = 0; cl <= 2; cl++) {
				//読み込み
				Item1on1=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,0,0);
				Item1on2=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,0,1);
				Item1on3=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,0,2);
				Item2on1=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,1,0);
				Item2on2=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,1,1);
				Item2on3=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,1,2);
				Item3on1=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,2,0);
				Item3on2=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,2,1);
				Item3on3=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,2,2);
				Item4on1=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,3,0);
				Item4on2=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,3,1);
				Item4on3=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,3,2);
				Item5on1=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,4,0);
				Item5on2=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,4,1);
				Item5on3=GameObject.Find ("TotalData").GetComponent<TestStatic>().Load(StageSelectNumber,4,2);
			}
		}
	}
	//実行
	void Update () {
		// The swap only goes one way, and nothing here turns a cleared object off again. The
		// cached values never change after Start, so repeating this each frame only sets the same
		// states.
		if (Item1on1 == 1) {
			NotClearItemStage1on1.SetActive (false);
			ClearItemStage1on1.SetActive (true);
		}
		if (Item1on2 == 1) {
			NotClearItemStage1on2.SetActive (false);
			ClearItemStage1on2.SetActive (true);
		}
		if (Item1on3 == 1) {
			NotClearItemStage1on3.SetActive (false);
			ClearItemStage1on3.SetActive (true);
		}

		if (Item2on1 == 1) {
			NotClearItemStage2on1.SetActive (false);
			ClearItemStage2on1.SetActive (true);
		}
		if (Item2on2 == 1) {
			NotClearItemStage2on2.SetActive (false);
			ClearItemStage2on2.SetActive (true);
		}
		if (Item2on3 == 1) {
			NotClearItemStage2on3.SetActive (false);
			ClearItemStage2on3.SetActive (true);
		}

		if (Item3on1 == 1) {
			NotClearItemStage3on1.SetActive (false);
			ClearItemStage3on1.SetActive (true);
		}
		if (Item3on2 == 1) {
			NotClearItemStage3on2.SetActive (false);
			ClearItemStage3on2.SetActive (true);
		}
		if (Item3on3 == 1) {
			NotClearItemStage3on3.SetActive (false);
			ClearItemStage3on3.SetActive (true);
		}

		if (Item4on1 == 1) {
			NotClearItemStage4on1.SetActive (false);
			ClearItemStage4on1.SetActive (true);
		}
		if (Item4on2 == 1) {
			NotClearItemStage4on2.SetActive (false);
			ClearItemStage4on2.SetActive (true);
		}
		if (Item4on3 == 1) {
			NotClearItemStage4on3.SetActive (false);
			ClearItemStage4on3.SetActive (true);
		}
		
		if (Item5on1 == 1) {
			NotClearItemStage5on1.SetActive (false);
			ClearItemStage5on1.SetActive (true);
		}
		if (Item5on2 == 1) {
			NotClearItemStage5on2.SetActive (false);
			ClearItemStage5on2.SetActive (true);
		}
		if (Item5on3 == 1) {
			NotClearItemStage5on3.SetActive (false);
			ClearItemStage5on3.SetActive (true);
		}
	}
}
