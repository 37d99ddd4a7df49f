/*
 * OnThis plays the find sound, hides this pickup, shows the item's slot in ItemBox02 and reports
 * the item's name in the message panel.
 */
using UnityEngine;

public class ItemMane02 : MonoBehaviour
{
    public enum Item
    {
        Key,
        UekaraMahou
    };
    /// <summary>
    /// Left unset, this is Key, so the pickup fills the key slot.
    /// </summary>
    public Item item;
    public void OnThis()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);
        gameObject.SetActive(false);

        ItemBox02.instance.SetItem(item);

        MessageManager.instance.ShowMessege(GetItemName(item) + "を手に入れた");
    }

    private string GetItemName(Item item)
    {
        switch (item)
        {
            case Item.Key:
                return "古い鍵";
            case Item.UekaraMahou:
                return "空の魔法の素";
            default:
                return "";
        }
    }

}
