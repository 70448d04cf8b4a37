/*
 * PouseButton freezes the game by setting Time.timeScale to 0, hides the joystick and game canvas,
 * disables the player's mesh486 component and shows the pause canvas. PouseOut.PouseOutButton
 * undoes each of these steps and sets time_stop_chack back to false.
 */
using UnityEngine;

public class Pouse : MonoBehaviour
{
    //ゲームに出ているキャンパス
    public GameObject GameCanvas;

    //プレイヤー
    public GameObject Player;

    //ジョイスティック
    public GameObject Joystick;

    //ポーズキャンパス
    public GameObject PouseCanvas;

    public bool time_stop_chack;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PouseButton()
    {
        GameObject.Find("PlaySE").GetComponent<Play_SE>().pausein();
        time_stop_chack = true;

        Time.timeScale = 0f;
        //ジョイスティックを消す
        Joystick.SetActive(false);
        //ゲーム画面のやつを消す
        this.GameCanvas.SetActive(false);
        //プレイヤーを動かせないようにする
        Player.GetComponent<mesh486>().enabled = false;
        //ポーズキャンバスを表示する
        PouseCanvas.SetActive(true);
    }
}
