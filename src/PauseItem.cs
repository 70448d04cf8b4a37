/*
 * Each frame this mirrors the parent's ChildN onto two pause-menu icons: a value of 1 or 2 shows
 * ClearItem and hides NotClearItem, and any other value, such as 0, does the reverse.
 */
using UnityEngine;

public class PauseItem : MonoBehaviour
{
    public GameObject ItemParent;

    int RenderNumber;

    public GameObject NotClearItem;
    public GameObject ClearItem;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //親を参照
        RenderNumber = ItemParent.GetComponent<ItemPrent>().ChildN;


        if (RenderNumber == 1 || RenderNumber == 2)
        {
            NotClearItem.SetActive(false);
            ClearItem.SetActive(true);
        }
        else
        {
            NotClearItem.SetActive(true);
            ClearItem.SetActive(false);
        }
    }
}
