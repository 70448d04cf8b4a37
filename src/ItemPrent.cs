/*
 * Tracks one collectible. Start hides this object when the item's saved flag is 1. Each frame,
 * Update copies the child Item's GItem into ChildN and into TotalData's itemn slot, which
 * TestStatic saves when the level ends.
 */
using UnityEngine;

public class ItemPrent : MonoBehaviour
{
    //子を参照
    public GameObject ItemChild;

    public GameObject Player;

    public GameObject Goal;

    public int ChildN;

    int Itemn;

    void Start()
    {
        //静的変数が参照してくれる
        int selcetStageN = GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect;
        int stageN = GameObject.Find("TotalData").GetComponent<TestStatic>().stage;

        Itemn = ItemChild.GetComponent<Item>().ItemN;
        int ClearJudge = GameObject.Find("TotalData").GetComponent<TestStatic>().Load(selcetStageN, stageN, Itemn);

        // A saved 1 deactivates this object, so Update stops running and ChildN stays 2 for
        // PauseItem to read.
        if (ClearJudge == 1)
        {
            this.gameObject.SetActive(false);
            ChildN = 2;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        //子を参照
        ChildN = ItemChild.GetComponent<Item>().GItem;

        int PlayerN = Player.GetComponent<PlayerContoroll1>().PlayerDead;
        int GoalN = Goal.GetComponent<goal>().GOALNUMBER;

        GameObject.Find("TotalData").GetComponent<TestStatic>().itemn[Itemn] = ChildN;

        if (ChildN == 1 && PlayerN == 1)
        {   
            ItemChild.SetActive(true);
            // Clearing GItem lets the reactivated item be collected again once the player's
            // PlayerDead field reads 1.
            ItemChild.GetComponent<Item>().GItem = 0;
        }

        if (ChildN == 1 && GoalN == 1)
        {
            ChildN = 2;
        }
        
    }
}
