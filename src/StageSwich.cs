/*
 * Runs the world-select screen. Start totals every saved item flag in TotalData and unlocks the
 * button of each world whose GoStageSelect threshold the total reaches. Update pushes the index of
 * the shown world into TotalData.stageselect every frame. The SelectStage and Click handlers
 * switch among nine canvases, and SelectStage2 to SelectStage8 recheck the same thresholds.
 * SelectStage1 and SelectStage9 skip that check, and ClickRight and ClickLeft wrap between index 8
 * and 0.
 */
using UnityEngine;

public class StageSwich : MonoBehaviour
{
    //ステージセレクトキャンパスを格納する
    public GameObject[] SelectCanvas;

    /// <summary>
    /// Zero-based index of the visible world canvas, from 0 to 8; it is copied to TotalData every
    /// frame.
    /// </summary>
    public int Stageselect;         //ステージセレクトの世界

    /// <summary>
    /// Minimum TotalLoad needed to unlock a world. GoStageSelectN and SelectButtonN belong to
    /// canvas index N-1, and a threshold of 0 is always met when TotalLoad starts at 0.
    /// </summary>
    public int GoStageSelect2;       //このステージをクリアすると行ける2世界
    public int GoStageSelect3;       //このステージをクリアすると行ける3世界
    public int GoStageSelect4;       //このステージをクリアすると行ける4世界
    public int GoStageSelect5;       //このステージをクリアすると行ける5世界
    public int GoStageSelect6;       //このステージをクリアすると行ける6世界
    public int GoStageSelect7;       //このステージをクリアすると行ける7世界
    public int GoStageSelect8;       //このステージをクリアすると行ける8世界
    public int GoStageSelect9;       //このステージをクリアすると行ける9世界

    public GameObject SelectButton2;    //世界2ボタン
    public GameObject SelectButton3;    //世界3ボタン
    public GameObject SelectButton4;    //世界4ボタン
    public GameObject SelectButton5;    //世界5ボタン
    public GameObject SelectButton6;    //世界6ボタン
    public GameObject SelectButton7;    //世界7ボタン
    public GameObject SelectButton8;    //世界8ボタン
    public GameObject SelectButton9;    //世界9ボタン

    /// <summary>
    /// LoadN holds the last flag read in Start, and TotalLoad is the running count of flags equal
    /// to 1.
    /// </summary>
    public int LoadN;
    public int TotalLoad;

    /// <summary>
    /// Shown while each world is locked, and hidden once that world's threshold is met.
    /// </summary>
    public GameObject NotSelectButton2; //せかい2のあか
    public GameObject NotSelectButton3; //せかい3のあか
    public GameObject NotSelectButton4; //せかい4のあか
    public GameObject NotSelectButton5;  //せかい5のあか
    public GameObject NotSelectButton6;  //せかい6のあか
    public GameObject NotSelectButton7;  //せかい7のあか
    public GameObject NotSelectButton8;  //せかい8のあか
    public GameObject NotSelectButton9;  //せかい9のあか

    // Start is called before the first frame update
    void Start()
    {
        // Counts saved items over worlds 0 to 8, stages 0 to 4 and items 0 to 2, so at most 9 × 5
        // × 3 = 135.
        for (int SelectNumber = 0; SelectNumber <= 8; SelectNumber++)
        {
            for (int StageNumber = 0; StageNumber <= 4; StageNumber++)
            {
                for (int ItemNumber = 0; ItemNumber <= 2; ItemNumber++)
                {
                    // Keys that were never saved read as 0 and so add nothing; the count is added
                    // onto whatever value TotalLoad starts with.
                    LoadN = GameObject.Find("TotalData").GetComponent<TestStatic>().Load(SelectNumber, StageNumber, ItemNumber);

                    if ( LoadN == 1 )
                    {
                        TotalLoad =  TotalLoad + 1;
                    }
                }
            }
        }

        // Example: with 10 items, GoStageSelect2 = 5 and GoStageSelect3 = 12, world 2's button is
        // swapped in and world 3 stays locked. Unlocking happens only here, so flags saved while
        // this screen is open are not counted until the component starts again.
        if (TotalLoad >= GoStageSelect2)
        {
            NotSelectButton2.SetActive(false);

            SelectButton2.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect3)
        {
            NotSelectButton3.SetActive(false);

            SelectButton3.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect4)
        {
            NotSelectButton4.SetActive(false);

            SelectButton4.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect5)
        {
            NotSelectButton5.SetActive(false);

            SelectButton5.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect6)
        {
            NotSelectButton6.SetActive(false);

            SelectButton6.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect7)
        {
            NotSelectButton7.SetActive(false);

            SelectButton7.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect8)
        {
            NotSelectButton8.SetActive(false);

            SelectButton8.SetActive(true);
        }

        if (TotalLoad >= GoStageSelect9)
        { 
            NotSelectButton9.SetActive(false);

            SelectButton9.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // StageSelectItem reads this value each frame to choose which saved flags to show, so this
        // write keeps the item icons in step with the visible world.
        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = Stageselect;

    }

    /// <summary>
    /// Hides all nine canvases and then shows the first one. SelectCanvas needs at least nine
    /// entries, or the loop throws IndexOutOfRangeException.
    /// </summary>
    public void SelectStage1()
    {
        for (int i=0; i <= 8; i++)
        {
            SelectCanvas[i].SetActive(false);
        }

        SelectCanvas[0].SetActive(true);
        Stageselect = 0;
    }

    public void SelectStage2()
    {
        // This is the same threshold used to unlock the world in Start, so the handler of a locked
        // world does nothing.
        if (TotalLoad >= GoStageSelect2)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[1].SetActive(true);
            Stageselect = 1;
        }

    }

    public void SelectStage3()
    {
        if (TotalLoad >= GoStageSelect3)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[2].SetActive(true);
            Stageselect = 2;
        }

    }

    public void SelectStage4()
    {
        if (TotalLoad >= GoStageSelect4)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[3].SetActive(true);
            Stageselect = 3;
        }

    }

    public void SelectStage5()
    {
        if (TotalLoad >= GoStageSelect5)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[4].SetActive(true);
            Stageselect = 4;
        }
    }

    public void SelectStage6()
    {
        if (TotalLoad >= GoStageSelect6)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[5].SetActive(true);
            Stageselect = 5;
        }
    }

    public void SelectStage7()
    {
        if (TotalLoad >= GoStageSelect7)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[6].SetActive(true);
            Stageselect = 6;
        }
    }
    public void SelectStage8()
    {
        if (TotalLoad >= GoStageSelect8)
        {
            for (int i = 0; i <= 8; i++)
            {
                SelectCanvas[i].SetActive(false);
            }

            SelectCanvas[7].SetActive(true);
            Stageselect = 7;
        }
    }
    /// <summary>
    /// Unlike SelectStage2 to SelectStage8, this has no threshold check; ClickRight and ClickLeft
    /// test GoStageSelect9 before calling it.
    /// </summary>
    public void SelectStage9()
    {
        for (int i = 0; i <= 8; i++)
        {
            SelectCanvas[i].SetActive(false);
        }

        SelectCanvas[8].SetActive(true);
        Stageselect = 8;
    }

    /// <summary>
    /// Moves one world forward: from index n it opens n+1 only if that world's threshold is met,
    /// and otherwise nothing happens; index 8 wraps to 0. Example: at Stageselect 2 with TotalLoad
    /// below GoStageSelect4, the view stays at 2.
    /// </summary>
    public void ClickRight()
    {
        if (Stageselect == 0 && TotalLoad >= GoStageSelect2)
        {
           SelectStage2();
        }
        else if (Stageselect == 1 && TotalLoad >= GoStageSelect3)
        {
            SelectStage3();
        }
        else if (Stageselect == 2 && TotalLoad >= GoStageSelect4)
        {
            SelectStage4();
        }
        else if (Stageselect == 3 && TotalLoad >= GoStageSelect5)
        {
            SelectStage5();
        }
        else if (Stageselect == 4 && TotalLoad >= GoStageSelect6)
        {
            SelectStage6();
        }
        else if (Stageselect == 5 && TotalLoad >= GoStageSelect7)
        {
            SelectStage7();
        }
        else if (Stageselect == 6 && TotalLoad >= GoStageSelect8)
        {
            SelectStage8();
        }else if (Stageselect == 7 && TotalLoad >= GoStageSelect9)
        {
           SelectStage9();
        }
        else if (Stageselect == 8)
        {
            SelectStage1();
        }
    }

    /// <summary>
    /// Moves one world back, checking the threshold of the target world. From index 0 it wraps to 8
    /// only when GoStageSelect9 is met, and from 1 it always returns to 0, which has no threshold.
    /// </summary>
    public void ClickLeft()
    {
        if (Stageselect == 0 && TotalLoad >= GoStageSelect9)
        {
            SelectStage9();
        }
        else if (Stageselect == 1)
        {
            SelectStage1();
        }
        else if (Stageselect == 2 && TotalLoad >= GoStageSelect2)
        {
           SelectStage2();
        }
        else if (Stageselect == 3 && TotalLoad >= GoStageSelect3)
        {
            SelectStage3();
        }
        else if (Stageselect == 4 && TotalLoad >= GoStageSelect4)
        {
           SelectStage4();
        }
        else if (Stageselect == 5 && TotalLoad >= GoStageSelect5)
        {
           SelectStage5();
        }
        else if (Stageselect == 6 && TotalLoad >= GoStageSelect6)
        {
            SelectStage6();
        }
        else if (Stageselect == 7 && TotalLoad >= GoStageSelect7)
        {
            SelectStage7();
        }
        else if (Stageselect == 8 && TotalLoad >= GoStageSelect8)
        {
            SelectStage8();
        }

    }
}
