using UnityEngine;

/// <summary>
/// Resume button handler; it undoes every step of Pouse.PouseButton and must be kept in step with
/// it.
/// </summary>
public class PouseOut : MonoBehaviour
{

    public GameObject Joystick;
    public GameObject GamaCanvas;
    public GameObject Player;
    public GameObject PouseCanvas;

    public GameObject pousu_button;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PouseOutButton()
    {
        // Time is restored first so the sound and re-enabled player run at normal speed.
        Time.timeScale = 1f;

        GameObject.Find("PlaySE").GetComponent<Play_SE>().pauseout();

        // Clears the flag on the Pouse component found on the pause button object.
        pousu_button.GetComponent<Pouse>().time_stop_chack = false;
        //ジョイスティックを表示する
        Joystick.SetActive(true);
        //ゲームのキャンパスを表示する
        GamaCanvas.SetActive(true);
        //ポーズのキャンパスを消す
        PouseCanvas.SetActive(false);
        //プレイヤーを動かせるようにする
        Player.GetComponent<mesh486>().enabled = true;
    }

}
