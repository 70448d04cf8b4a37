using UnityEngine;

/// <summary>
/// Collectible that plays a pickup sound on contact and reports collection through GItem; 0 means
/// not taken, 1 means taken this attempt.
/// </summary>
public class Item : MonoBehaviour
{
    //アイテムナンバー
    public int ItemN;

    //渡す取得用
    public int GItem;

   
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider collider)
    {
        // Only objects tagged ball, square or Finish collect the item; other colliders pass
        // through.
        if (collider.gameObject.tag == "ball" || collider.gameObject.tag == "square" || collider.gameObject.tag == "Finish")
        {
            GameObject.Find("PlaySE").GetComponent<Play_SE>().getitem();
            //0.1f秒後にアイテム取得したことにする(sudokuの音を出したいから)
            Invoke("active", 0.1f);
        }
        
    }

    void active()
    {
        //判定を消す
        this.gameObject.SetActive(false);
        // Set after the delay, so readers see GItem stay 0 for about 0.1 seconds after contact.
        GItem = 1;
    }
}
