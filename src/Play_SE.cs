using UnityEngine;

/// <summary>
/// Sound effects on the PlaySE object; each method plays its own clip once through the AudioSource
/// on the same object.
/// </summary>
public class Play_SE : MonoBehaviour
{
    //アイテム取得の音
    public AudioClip GetItemSE;
    //死んだときの音
    public AudioClip DeathSE;
    //リスポーンの音
    public AudioClip RespownSE;
    //ポーズに入る音
    public AudioClip PauseInSE;
    //ポーズから戻る音
    public AudioClip PauseOutSE;
    //ボタンを押した音
    public AudioClip TapSE;
    //ステージを選んだ音
    public AudioClip SelectStageSE;

    public void getitem()
    {
        GetComponent<AudioSource>().PlayOneShot(GetItemSE);
    }

    public void death()
    {
        GetComponent<AudioSource>().PlayOneShot(DeathSE);
    }

    public void respown()
    {
        GetComponent<AudioSource>().PlayOneShot(RespownSE);
    }

    public void pausein()
    {
        GetComponent<AudioSource>().PlayOneShot(PauseInSE);
    }

    public void pauseout()
    {
        GetComponent<AudioSource>().PlayOneShot(PauseOutSE);
    }

    public void tapbutton()
    {
        GetComponent<AudioSource>().PlayOneShot(TapSE);
    }

    public void selecystage()
    {
        GetComponent<AudioSource>().PlayOneShot(SelectStageSE);
    }
}
