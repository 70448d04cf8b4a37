/*
 * At Start, this reads the saved flag for TotalData's current world, stage and ItemNumber, and on
 * a 1 swaps NotClear for Clear.
 */
using UnityEngine;

public class ResultItem : MonoBehaviour
{
    //上に出すアイテム作業用
    public GameObject NotClear;
    public GameObject Clear;

    //アイテムの番号
    public int ItemNumber;

    void Start()
    {
        //上で使う作業用
        int SelectStageNumber = GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect;
        int StageNumber = GameObject.Find("TotalData").GetComponent<TestStatic>().stage;
        // Any other value, including 0 for a key that was never saved, leaves both objects as they
        // were set in the scene.
        int ClearJudge = GameObject.Find("TotalData").GetComponent<TestStatic>().Load(SelectStageNumber, StageNumber, ItemNumber);

        //クリアの判定があったら
        if (ClearJudge == 1)
        {
            //クリアしてるときは消えなくする
            NotClear.SetActive(false);

            Clear.SetActive(true);
        }
    }

    void Update()
    {
        
    }
}
