/*
 * Runs a horizontal carousel of panels for picking a stage. Clicks set a direction flag and a
 * panel index, and Update then slides every panel a fixed step each frame until the chosen one
 * sits at x = 0. Start counts how many TestStatic.Load results on "TotalData" equal 1, restores
 * the last chosen panel from its stageselect field and caches unlock thresholds from TotalItam.
 * ClickLeft and Select2 to Select8 compare that count with the thresholds before any move. Push
 * blocks further clicks from the moment a slide starts until Update finishes it, and each finished
 * slide writes the new index back to stageselect and restores the base speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class HorizontalSelect : MonoBehaviour
{
    /// <summary>
    /// Every panel from index 0 to CanvasNumber is moved together, and Update reads indices up to 8
    /// directly, so the array needs at least nine entries.
    /// </summary>
    public GameObject[] Canvas1;//直立不動のキャラを全て突っ込む
    /// <summary>
    /// Inclusive upper index for every loop that moves panels, so it must stay below
    /// Canvas1.Length; with nine panels it would be 8.
    /// </summary>
    public int CanvasNumber;//↑の単位を記載
    /// <summary>
    /// Each slide frame moves the panels by 0.1 * speed units with no frame-time scaling; for
    /// example speed = 100 gives 10 units a frame, so one 2000-unit step takes 200 frames. The
    /// Select methods raise it to a multiple of FirstSpeed for long jumps, and each finished slide
    /// resets it.
    /// </summary>
    public float speed;//スライドするスピードを指定
    /// <summary>
    /// Set to 1 to slide all panels toward negative x, which brings the panel at SelectN + 1 to the
    /// centre; cleared when that panel reaches x = 0.
    /// </summary>
    int MoveLeft;
    /// <summary>
    /// Set to 1 to slide toward positive x, bringing the panel at SelectN - 1 to the centre; at
    /// SelectN 0 Update just clears it.
    /// </summary>
    int MoveRight;
    private float posX;
    /// <summary>
    /// Base speed captured in Start before any multiplier is applied, so every finished slide can
    /// restore it.
    /// </summary>
    private float FirstSpeed;
    /// <summary>
    /// At rest, the index of the panel at x = 0. The Select methods set it to the neighbour on the
    /// far side of the wanted panel, so the ordinary one-step branch in Update ends on the wanted
    /// panel.
    /// </summary>
    public int SelectN;//0~
    /// <summary>
    /// Set when a slide starts and cleared only when Update finishes it, so every click method
    /// ignores input during a slide.
    /// </summary>
    public bool Push;
    /// <summary>
    /// Compared with the GoStageItem thresholds to decide which panels can be reached.
    /// </summary>
    int ItemN;//取得した上限のステージ
    public GameObject ItemTotal;//アイテムの解放数を記録した場所

    /// <summary>
    /// Thresholds copied from TotalItam in Start; GoStageItemN gates reaching the panel at index N
    /// - 1. Because they are int copies, later changes on TotalItam are not seen by this component.
    /// </summary>
    int GoStageItem2;
    int GoStageItem3;
    int GoStageItem4;
    int GoStageItem5;
    int GoStageItem6;
    int GoStageItem7;
    int GoStageItem8;

    // Start is called before the first frame update
    void Start()
    {
        MoveLeft = 0;
        SelectN = 0;
        FirstSpeed = speed;
        // Walks 9 × 5 × 3 = 135 index triples (a from 0 to 8, k from 0 to 4, z from 0 to 2),
        // asking Load for each and counting only results of exactly 1. ItemN is not reset here, so
        // it relies on starting at 0.
        for(int a = 0;a <= 8; a++)
        {
            for(int k = 0; k <= 4; k++)
            {
                for(int z = 0; z <= 2; z++)
                {
                    // GameObject.Find runs on every one of the 135 iterations; if no object named
                    // TotalData exists, Find returns null and this line throws.
                    int ClearJudge = GameObject.Find("TotalData").GetComponent<TestStatic>().Load(a,k,z);
                    if(ClearJudge == 1)
                    {
                        ItemN++;
                    }
                }                
            }
        }
        // Index written by every finished slide in Update, so the carousel reopens on the panel
        // that was last centred.
        int sel = GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect;
        // Only an index inside the array matches; a negative or too-large value leaves every panel
        // in place and SelectN at 0.
        for(int x = 0; x <= Canvas1.Length - 1; x++)
        {
            if (sel == x)
            {
                // Panels 0 to CanvasNumber, the ones every slide moves, are shifted by -2000 * x.
                // For example, sel = 3 moves each of them 6000 units left, which centres panel 3.
                for(int z = 0; z <= CanvasNumber; z++)
                {
                    Canvas1[z].transform.position += new Vector3(-2000f * x,0,0);//開始時に前回どのセレクトを選んでいたのか出す
                    SelectN = x;
                }              
            }
        }
        GoStageItem2 = ItemTotal.GetComponent<TotalItam>().GoStageSelect2;
        GoStageItem3 = ItemTotal.GetComponent<TotalItam>().GoStageSelect3;
        GoStageItem4 = ItemTotal.GetComponent<TotalItam>().GoStageSelect4;
        GoStageItem5= ItemTotal.GetComponent<TotalItam>().GoStageSelect5;
        GoStageItem6 = ItemTotal.GetComponent<TotalItam>().GoStageSelect6;
        GoStageItem7 = ItemTotal.GetComponent<TotalItam>().GoStageSelect7;
        GoStageItem8 = ItemTotal.GetComponent<TotalItam>().GoStageSelect8;
        Push = false;
    }

    // Update is called once per frame
    void Update()
    {        
        // Update is a chain of branches keyed on a flag and SelectN. This one slides from panel 0
        // to panel 1: each loop pass first checks that the target, Canvas1[1], is still at or
        // right of centre, then moves panel i one step. When the target reaches x <= 0 it is
        // snapped to the origin, both flags and Push clear, and the new index goes into
        // stageselect.
        if (MoveLeft == 1 && SelectN == 0)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                // The gate is re-read for every i, so after the snap the target reads exactly 0,
                // which passes both checks; the remaining panels still take this frame's step and
                // the finish block runs again with the same values.
                if (Canvas1[1].transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[1].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        // Clearing both flags before SelectN changes keeps the later branches,
                        // which test the new SelectN, from firing in this same frame.
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 1;
                        // Only the target is snapped, with y and z also set to 0; the other panels
                        // keep whatever position their last step left them at.
                        Canvas1[1].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 1;
                        // Undoes any multiplier a Select method set for a long jump.
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // There is no panel before index 0, so a right move here plays the tap sound again after
        // ClickRight's own, then clears the flag and the lock without moving anything.
        if (MoveRight == 1 && SelectN == 0)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            MoveRight = 0;
            Push = false;
            speed = FirstSpeed;
        }

        // Panel 1 to panel 2: same pattern with the target one index higher, gated on Canvas1[2].
        if (MoveLeft == 1 && SelectN == 1)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[2].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[2].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 2;
                        Canvas1[2].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 2;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // Panel 1 back to panel 0: panels move toward positive x while Canvas1[0] is at or left of
        // centre, and the slide finishes once it reaches x >= 0. Because it runs until panel 0
        // itself arrives, this one branch carries a whole multi-panel trip; for example Select1
        // with Canvas1[0] at -6000 sets SelectN 1 and triple speed, and the panels then travel
        // 6000 units right here before stopping.
        if (MoveRight == 1 && SelectN == 1)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[0].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[0].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 0;
                        Canvas1[0].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 0;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // The remaining branches repeat the pattern: MoveLeft at SelectN s gates on Canvas1[s + 1]
        // and ends at s + 1, and MoveRight at SelectN s gates on Canvas1[s - 1] and ends at s - 1.
        if (MoveLeft == 1 && SelectN == 2)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[3].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[3].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 3;
                        Canvas1[3].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 3;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // Panel 2 back to 1, gated on Canvas1[1] reaching x >= 0.
        if (MoveRight == 1 && SelectN == 2)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[1].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[1].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 1;
                        Canvas1[1].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 1;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        if (MoveLeft == 1 && SelectN == 3)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[4].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[4].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 4;
                        Canvas1[4].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 4;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        if (MoveRight == 1 && SelectN == 3)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[2].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[2].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 2;
                        Canvas1[2].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 2;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // Panel 4 to 5, gated on Canvas1[5] reaching x <= 0.
        if (MoveLeft == 1 && SelectN == 4)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[5].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[5].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 5;
                        Canvas1[5].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 5;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        if (MoveRight == 1 && SelectN == 4)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[3].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[3].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 3;
                        Canvas1[3].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 3;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        if (MoveLeft == 1 && SelectN == 5)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[6].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[6].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 6;
                        Canvas1[6].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 6;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // Panel 5 back to 4, gated on Canvas1[4].
        if (MoveRight == 1 && SelectN == 5)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[4].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[4].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 4;
                        Canvas1[4].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 4;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        if (MoveLeft == 1 && SelectN == 6)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[7].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[7].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 7;
                        Canvas1[7].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 7;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        if (MoveRight == 1 && SelectN == 6)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[5].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[5].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 5;
                        Canvas1[5].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 5;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // Panel 7 to 8, the last left slide; it reads Canvas1[8].
        if (MoveLeft == 1 && SelectN == 7)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[8].gameObject.transform.position.x >= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position -= new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[8].gameObject.transform.position.x <= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 8;
                        Canvas1[8].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 8;
                        speed = FirstSpeed;
                    }
                }
            }
        }

        // Panel 7 back to 6, the highest right slide.
        if (MoveRight == 1 && SelectN == 7)
        {
            for (int i = 0; i <= CanvasNumber; i++)
            {
                if (Canvas1[6].gameObject.transform.position.x <= 0)//右に動かすのが何故か0にならないからプラス十字で少し多めに動かしとく
                {
                    Canvas1[i].gameObject.transform.position += new Vector3(0.1f * speed, 0, 0);
                    if (Canvas1[6].gameObject.transform.position.x >= 0)//上限決めとくと動かしすぎでガバガバにならなくてすむ
                    {
                        MoveLeft = 0;
                        MoveRight = 0;
                        SelectN = 6;
                        Canvas1[6].gameObject.transform.position = new Vector3(0, 0, 0);
                        Push = false;
                        GameObject.Find("TotalData").GetComponent<TestStatic>().stageselect = 6;
                        speed = FirstSpeed;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Starts a one-step left slide if no slide is running and ItemN reaches the next panel's
    /// threshold: from SelectN s it needs GoStageItem(s + 2), so going from panel 0 to panel 1
    /// needs ItemN &gt;= GoStageItem2. The tap sound plays whenever the lock is free, even when the
    /// threshold blocks the move. Only SelectN 0 to 6 are tested, so at 7 or above the click moves
    /// nothing.
    /// </summary>
    public void ClickLeft()
    {
        if (Push == false)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            // SelectN is not changed by these tests, so at most one of them can match in a call.
            if (SelectN == 0 && ItemN >= GoStageItem2)
            {
                MoveLeft = 1;
                Push = true;
            }
            if (SelectN == 1 && ItemN >= GoStageItem3)
            {
                MoveLeft = 1;
                Push = true;
            }
            if (SelectN == 2 && ItemN >= GoStageItem4)
            {
                MoveLeft = 1;
                Push = true;
            }
            if (SelectN == 3 && ItemN >= GoStageItem5)
            {
                MoveLeft = 1;
                Push = true;
            }
            if (SelectN == 4 && ItemN >= GoStageItem6)
            {
                MoveLeft = 1;
                Push = true;
            }
            if (SelectN == 5 && ItemN >= GoStageItem7)
            {
                MoveLeft = 1;
                Push = true;
            }
            if (SelectN == 6 && ItemN >= GoStageItem8)
            {
                MoveLeft = 1;
                Push = true;
            }            
        }
    }
    /// <summary>
    /// Starts a right slide with no unlock check; whether anything moves depends on the Update
    /// branch for the current SelectN.
    /// </summary>
    public void ClickRight()
    {
        if (Push == false)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            MoveRight = 1;
            Push = true;
        }
    }
    /// <summary>
    /// Jumps straight to panel 0 from any position by reading its x. At or right of centre it only
    /// sets SelectN 0; otherwise it sets SelectN 1 and MoveRight so Update's panel 1 to 0 branch
    /// slides until panel 0 arrives. Each further 2000 units of distance adds one to the speed
    /// multiple, so x = -5000 falls in [-6000, -4000) and triples speed. No unlock check applies.
    /// </summary>
    public void Select1()
    {
        if (Push == false)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            // No flag is set in this case, so nothing slides and the lock stays open.
            if (Canvas1[0].transform.position.x >= 0)
            {
                SelectN = 0;
            }
            else if (Canvas1[0].transform.position.x >= -2000 && Canvas1[0].transform.position.x < 0)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
            }
            else if (Canvas1[0].transform.position.x >= -4000 && Canvas1[0].transform.position.x < -2000)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[0].transform.position.x >= -6000 && Canvas1[0].transform.position.x < -4000)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[0].transform.position.x >= -8000 && Canvas1[0].transform.position.x < -6000)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
                speed = FirstSpeed * 4;
            }
            else if (Canvas1[0].transform.position.x >= -10000 && Canvas1[0].transform.position.x < -8000)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
                speed = FirstSpeed * 5;
            }
            else if (Canvas1[0].transform.position.x >= -12000 && Canvas1[0].transform.position.x < -10000)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
                speed = FirstSpeed * 6;
            }
            else if (Canvas1[0].transform.position.x < -12000)
            {
                SelectN = 1;
                MoveRight = 1;
                Push = true;
                speed = FirstSpeed * 7;
            }
        }
    }
    /// <summary>
    /// Brings panel 1 to the centre. Right of centre it sets SelectN 0 with MoveLeft, reusing the 0
    /// to 1 branch; left of centre it sets SelectN 2 with MoveRight, reusing the 2 to 1 branch.
    /// Exactly x = 0 matches no branch, so only the sound plays. Multiples start beyond -4000: x =
    /// -4000 keeps base speed, while x = -4001 doubles it.
    /// </summary>
    public void Select2()
    {
        // Uses the same threshold ClickLeft needs to step from panel 0 to 1.
        if (Push == false && ItemN >= GoStageItem2)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[1].transform.position.x > 0)
            {
                MoveLeft = 1;
                SelectN = 0;
                Push = true;
            }
            else if (Canvas1[1].transform.position.x >= -2000 && Canvas1[1].transform.position.x < 0)
            {
                MoveRight = 1;
                SelectN = 2;
                Push = true;
            }
            else if (Canvas1[1].transform.position.x >= -4000 && Canvas1[1].transform.position.x < -2000)
            {
                MoveRight = 1;
                SelectN = 2;
                Push = true;
            }
            else if (Canvas1[1].transform.position.x >= -6000 && Canvas1[1].transform.position.x < -4000)
            {
                MoveRight = 1;
                SelectN = 2;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[1].transform.position.x >= -8000 && Canvas1[1].transform.position.x < -6000)
            {
                MoveRight = 1;
                SelectN = 2;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[1].transform.position.x >= -10000 && Canvas1[1].transform.position.x < -8000)
            {
                MoveRight = 1;
                SelectN = 2;
                Push = true;
                speed = FirstSpeed * 4;
            }
            else if (Canvas1[1].transform.position.x < -10000)
            {
                MoveRight = 1;
                SelectN = 2;
                Push = true;
                speed = FirstSpeed * 5;
            }
        }
    }
    /// <summary>
    /// Brings panel 2 to the centre through the 1 to 2 left branch when it lies right of centre,
    /// and through the 3 to 2 right branch when it lies left. The two right-side ranges set the
    /// same state, as do the ranges down to -4000; x = -7000, for example, is in [-8000, -6000) and
    /// triples speed. Exactly 0 plays only the sound.
    /// </summary>
    public void Select3()
    {
        if (Push == false && ItemN >= GoStageItem3)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[2].transform.position.x >= 2000)
            {
                MoveLeft = 1;
                SelectN = 1;
                Push = true;
            }
            else if (Canvas1[2].transform.position.x > 0 && Canvas1[2].transform.position.x < 2000)
            {
                MoveLeft = 1;
                SelectN = 1;
                Push = true;
            }
            else if (Canvas1[2].transform.position.x >= -2000 && Canvas1[2].transform.position.x < 0)
            {
                MoveRight = 1;
                SelectN = 3;
                Push = true;
            }
            else if (Canvas1[2].transform.position.x >= -4000 && Canvas1[2].transform.position.x < -2000)
            {
                MoveRight = 1;
                SelectN = 3;
                Push = true;
            }
            else if (Canvas1[2].transform.position.x >= -6000 && Canvas1[2].transform.position.x < -4000)
            {
                MoveRight = 1;
                SelectN = 3;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[2].transform.position.x >= -8000 && Canvas1[2].transform.position.x < -6000)
            {
                MoveRight = 1;
                SelectN = 3;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[2].transform.position.x < -8000)
            {
                MoveRight = 1;
                SelectN = 3;
                Push = true;
                speed = FirstSpeed * 4;
            }
        }
    }
    /// <summary>
    /// Brings panel 3 to the centre using neighbours 2 and 4. The multiple grows with distance on
    /// both sides: x = 5000 is &gt;= 4000 and doubles speed for the left slide, and x = -5000 is
    /// below -4000 and doubles it for the right slide.
    /// </summary>
    public void Select4()
    {
        if (Push == false && ItemN >= GoStageItem4)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[3].transform.position.x >= 4000)
            {
                MoveLeft = 1;
                SelectN = 2;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[3].transform.position.x >= 2000 && Canvas1[3].transform.position.x < 4000)
            {
                MoveLeft = 1;
                SelectN = 2;
                Push = true;
            }
            else if (Canvas1[3].transform.position.x > 0 && Canvas1[3].transform.position.x < 2000)
            {
                MoveLeft = 1;
                SelectN = 2;
                Push = true;
            }
            else if (Canvas1[3].transform.position.x >= -2000 && Canvas1[3].transform.position.x < 0)
            {
                MoveRight = 1;
                SelectN = 4;
                Push = true;
            }
            else if (Canvas1[3].transform.position.x >= -4000 && Canvas1[3].transform.position.x < -2000)
            {
                MoveRight = 1;
                SelectN = 4;
                Push = true;
            }
            else if (Canvas1[3].transform.position.x < -4000)
            {
                MoveRight = 1;
                SelectN = 4;
                Push = true;
                speed = FirstSpeed * 2;
            }
        }
    }
    /// <summary>
    /// Brings panel 4 to the centre using neighbours 3 and 5. Right of centre, 6000 and beyond
    /// gives a multiple of 3 and [4000, 6000) gives 2; left of centre, anything below -4000 gives
    /// 2.
    /// </summary>
    public void Select5()
    {
        if (Push == false && ItemN >= GoStageItem5)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[4].transform.position.x >= 6000)
            {
                MoveLeft = 1;
                SelectN = 3;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[4].transform.position.x >= 4000 && Canvas1[4].transform.position.x < 6000)
            {
                MoveLeft = 1;
                SelectN = 3;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[4].transform.position.x >= 2000 && Canvas1[4].transform.position.x < 4000)
            {
                MoveLeft = 1;
                SelectN = 3;
                Push = true;
            }
            else if (Canvas1[4].transform.position.x > 0 && Canvas1[4].transform.position.x < 2000)
            {
                MoveLeft = 1;
                SelectN = 3;
                Push = true;
            }
            else if (Canvas1[4].gameObject.transform.position.x >= -2000 && Canvas1[4].transform.position.x < 0)
            {
                MoveRight = 1;
                SelectN = 5;
                Push = true;
            }
            else if (Canvas1[4].gameObject.transform.position.x >= -4000 && Canvas1[4].transform.position.x < -2000)
            {
                MoveRight = 1;
                SelectN = 5;
                Push = true;
            }
            else if (Canvas1[4].transform.position.x < -4000)
            {
                MoveRight = 1;
                SelectN = 5;
                Push = true;
                speed = FirstSpeed * 2;
            }
        }
    }
    /// <summary>
    /// Brings panel 5 to the centre using neighbours 4 and 6. Every position left of centre,
    /// however far, keeps base speed because both negative branches set no multiple; right of
    /// centre, x = 8500 is &gt;= 8000 and gives four times speed.
    /// </summary>
    public void Select6()
    {
        if (Push == false && ItemN >= GoStageItem6)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[5].transform.position.x >= 8000)
            {
                MoveLeft = 1;
                SelectN = 4;
                Push = true;
                speed = FirstSpeed * 4;
            }
            else if (Canvas1[5].transform.position.x >= 6000 && Canvas1[5].transform.position.x < 8000)
            {
                MoveLeft = 1;
                SelectN = 4;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[5].transform.position.x >= 4000 && Canvas1[5].transform.position.x < 6000)
            {
                MoveLeft = 1;
                SelectN = 4;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[5].transform.position.x >= 2000 && Canvas1[5].transform.position.x < 4000)
            {
                MoveLeft = 1;
                SelectN = 4;
                Push = true;
            }
            else if (Canvas1[5].transform.position.x > 0 && Canvas1[5].transform.position.x < 2000)
            {
                MoveLeft = 1;
                SelectN = 4;
                Push = true;
            }
            else if (Canvas1[5].transform.position.x >= -2000 && Canvas1[5].transform.position.x < 0)
            {
                MoveRight = 1;
                SelectN = 6;
                Push = true;
            }
            else if (Canvas1[5].transform.position.x < -2000)
            {
                MoveRight = 1;
                SelectN = 6;
                Push = true;
            }
        }
    }
    /// <summary>
    /// Brings panel 6 to the centre using neighbours 5 and 7. Any negative x takes the 7 to 6 right
    /// branch at base speed, while right of centre the multiple climbs to 5 from 10000 up.
    /// </summary>
    public void Select7()
    {
        if (Push == false && ItemN >= GoStageItem7)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[6].transform.position.x >= 10000)
            {
                MoveLeft = 1;
                SelectN = 5;
                Push = true;
                speed = FirstSpeed * 5;
            }
            else if (Canvas1[6].transform.position.x >= 8000 && Canvas1[6].transform.position.x < 10000)
            {
                MoveLeft = 1;
                SelectN = 5;
                Push = true;
                speed = FirstSpeed * 4;
            }
            else if (Canvas1[6].transform.position.x >= 6000 && Canvas1[6].transform.position.x < 8000)
            {
                MoveLeft = 1;
                SelectN = 5;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[6].transform.position.x >= 4000 && Canvas1[6].transform.position.x < 6000)
            {
                MoveLeft = 1;
                SelectN = 5;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[6].transform.position.x >= 2000 && Canvas1[6].transform.position.x < 4000)
            {
                MoveLeft = 1;
                SelectN = 5;
                Push = true;
            }
            else if (Canvas1[6].transform.position.x > 0 && Canvas1[6].transform.position.x < 2000)
            {
                MoveLeft = 1;
                SelectN = 5;
                Push = true;
            }
            else if (Canvas1[6].transform.position.x < 0 )
            {
                MoveRight = 1;
                SelectN = 7;
                Push = true;
            }
        }
    }
    /// <summary>
    /// Brings panel 7 to the centre only from the right, through SelectN 6 and the 6 to 7 left
    /// branch. No branch covers x &lt;= 0, so when panel 7 is at or left of centre the call plays
    /// the sound and changes nothing.
    /// </summary>
    public void Select8()
    {
        if (Push == false && ItemN >= GoStageItem8)
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().tapbutton();
            if (Canvas1[7].transform.position.x >= 10000)
            {
                MoveLeft = 1;
                SelectN = 6;
                Push = true;
                speed = FirstSpeed * 5;
            }
            else if (Canvas1[7].transform.position.x >= 8000 && Canvas1[7].transform.position.x < 10000)
            {
                MoveLeft = 1;
                SelectN = 6;
                Push = true;
                speed = FirstSpeed * 4;
            }
            else if (Canvas1[7].transform.position.x >= 6000 && Canvas1[7].transform.position.x < 8000)
            {
                MoveLeft = 1;
                SelectN = 6;
                Push = true;
                speed = FirstSpeed * 3;
            }
            else if (Canvas1[7].transform.position.x >= 4000 && Canvas1[7].transform.position.x < 6000)
            {
                MoveLeft = 1;
                SelectN = 6;
                Push = true;
                speed = FirstSpeed * 2;
            }
            else if (Canvas1[7].transform.position.x >= 2000 && Canvas1[7].transform.position.x < 4000)
            {
                MoveLeft = 1;
                SelectN = 6;
                Push = true;
            }
            else if (Canvas1[7].transform.position.x > 0 && Canvas1[7].transform.position.x < 2000)
            {
                MoveLeft = 1;
                SelectN = 6;
                Push = true;
            }
        }
    }
}
