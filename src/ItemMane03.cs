/*
 * OnThis plays the find sound, hides this pickup, shows the item's slot in ItemBox03 and reports
 * the item's name in the message panel.
 */
using UnityEngine;

public class ItemMane03 : MonoBehaviour
{
    public enum Item
    {
        Key,
        MidoriMahou
    };
    /// <summary>
    /// Left unset, this is Key, so the pickup fills the key slot.
    /// </summary>
    public Item item;
    public void OnThis()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);
        gameObject.SetActive(false);

        ItemBox03.instance.SetItem(item);

        MessageManager.instance.ShowMessege(GetItemName(item) + "を手に入れた");
    }

    private string GetItemName(Item item)
    {
        switch (item)
        {
            case Item.Key:
                return "古い鍵";
            case Item.MidoriMahou:
                return "風の魔法の素";
            default:
                return "";
        }
    }

}
