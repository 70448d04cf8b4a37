/*
 * Keeps one data object alive across scenes that holds the current world, stage and per-item
 * pickup flags. Item completion is stored in PlayerPrefs under world_stage_item keys. Update saves
 * the flagged items once when GoalNumber becomes 1, and the Z, C and X keys rewrite saved flags in
 * bulk.
 */
using UnityEngine;

public class TestStatic : MonoBehaviour
{
    //セレクトステージ
    public int stageselect;

    //ステージ
    public int stage;

    //アイテム
    public int item;

    //セーブ用番号
    public int SaveNumber;

    //配列でアイテムを取る
    public int[] itemn;

    //静的に入門
    public static TestStatic Instance 
    { 
        get;
        private set;
    }

    void Awake()
    {
        // A later copy in a reloaded scene destroys itself, so the first instance and its values
        // survive scene loads.
        if(Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        GoalOut = 0;
    }

    public void save(int stageSelect, int stage, int item, int value)
    {
        // For example 2, 1, 0 gives key "2_1_0".
        string key = stageSelect + "_" + stage + "_" + item;

        PlayerPrefs.SetInt(key, value);
    }

    public int Load(int stageSelect, int stage, int item)
    {
        string key = stageSelect + "_" + stage + "_" + item;

        // Keys that are missing read as 0, which the callers in this document treat as not
        // collected.
        return PlayerPrefs.GetInt(key, 0);
    }

    // Update is called once per frame
    void Update()
    {
        //アイテムの獲得をSave
        for (int i = 0; i <= 2; i++)
        { 
            // itemn must hold at least three entries. Only slots equal to 1 are saved, so a 0
            // never erases an earlier save.
            if (GoalNumber == 1 && itemn[i] == 1)
            {
                 save(stageselect, stage, i, 1);
            }
            
            // GoalNumber is cleared after the last slot, so the save runs on one frame only.
            if (i == 2 && GoalNumber == 1)
            {
                GoalNumber = 0;
            }
        }

        //Zを押したらセーブリセットするよ
        if (Input.GetKeyDown(KeyCode.Z))
        {
            for (int select = 0; select <= 8; select++)
            {
                // Here stage and item are loop locals that hide the fields, so the fields stay
                // unchanged.
                for (int stage = 0; stage <= 4; stage++)
                {
                    for (int item = 0; item <= 2; item++)
                    {
                        save(select, stage, item, 0);
                    }
                }
            }
        }

        //Cを押したらオールアイテム
        if (Input.GetKeyDown(KeyCode.C))
        {
            for (int select = 0; select <= 8; select++)
            {
                for (int stage = 0; stage <= 4; stage++)
                {
                    for (int item = 0; item <= 2; item++)
                    {
                        save(select, stage, item, 1);
                    }
                }
            }
        }

        //staticのやつ呼び出して押したステージとアイテムに１を代入するよ
        if (Input.GetKeyDown(KeyCode.X))
            {
                // Each bound is inclusive. Example: debug values 1, 2 and 0 mark worlds 0 to 1,
                // stages 0 to 2 and item 0, which is six keys.
                for (int select = 0; select <= debug_SelectStageNumber; select++)
                {
                    for (int stage = 0; stage <= debug_StageNumber; stage++)
                    {
                        for (int item = 0; item <= debug_ItemNumber; item++)
                        {
                            save(select, stage, item, 1);
                        }
                    }
                }
            }

        }

    
    //Save用
    public int GoalNumber;

    //Goalアウトしてるか
    public int GoalOut;

    //デバッグ用
    public int debug_SelectStageNumber;
    public int debug_StageNumber;
    public int debug_ItemNumber;

}
