/*
 * Every frame, this re-reads the saved flag for TotalData's current world, stage and Itemnumber,
 * and shows Clear on a 1 or NotClear on a 0.
 */
using UnityEngine;

public class StageSelectItem : MonoBehaviour
{
    public GameObject NotClear;
    public GameObject Clear;

    public int Itemnumber;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is read every frame because StageSwich.Update rewrites stageselect whenever the
        // player switches worlds.
        int SelectStageNumber = GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect;
        int StageNumber = GameObject.Find("TotalData").GetComponent<TestStatic>().stage;

        int ClearJudge = GameObject.Find("TotalData").GetComponent<TestStatic>().Load(SelectStageNumber, StageNumber, Itemnumber);

        // Values other than 0 and 1 leave both icons unchanged.
        if (ClearJudge == 1)
        {
            NotClear.SetActive(false);
            Clear.SetActive(true);
        }
        else if (ClearJudge == 0)
        {
            NotClear.SetActive(true);
            Clear.SetActive(false);
        }
    }
}
