using UnityEngine;
using UnityEngine.UI;

public class ResutBG : MonoBehaviour
{
    //背景のイメージ
    public Image Image;

    //背景用のステージ画像
    public Sprite[] StageImage;

    // Start is called before the first frame update
    void Start()
    {

        //ゴールしてるシーンの番号を格納する番号から-1する
        int SceneN = goal.SceneNumber;
        // StageImage[0] matches scene number 1, so SceneNumber must be at least 1 and no more than
        // the array length.
        SceneN = SceneN - 1;

        //シーンナンバーでゴールしてるところを確かめて代入する
        Image.sprite = StageImage[SceneN];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
