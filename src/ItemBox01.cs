/*
 * Tracks held items as slot objects whose active state means held, indexed by the item enum's
 * value; SetItem shows a slot, UseItem hides it and CanUseItem reads activeSelf.
 */
using UnityEngine;

public class ItemBox01 : MonoBehaviour
{

    public GameObject[] boxes;

    public static ItemBox01 instance;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // An item set before this Start runs is hidden again here.
        for (int i = 0; i < boxes.Length; i++)
        {
            boxes[i].SetActive(false);

        }
    }

    public void SetItem(ItemMane01.Item item)
    {
        int index = (int)item;
        boxes[index].SetActive(true);
    }

    public bool CanUseItem(ItemMane01.Item item)
    {
        int index = (int)item;
        if (boxes[index].activeSelf)
        {
            return true;
        }
        return false;
    }
    public void UseItem(ItemMane01.Item item)
    {
        int index = (int)item;
        boxes[index].SetActive(false);
    }

}
