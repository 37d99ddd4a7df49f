/*
 * Runs a puzzle scene without choosing music at Start, which shows the input and message and hides
 * the key; ImoutoBGM switches to Zenmetu when called. ClearSyoriSub starts a coroutine that plays
 * the find sound, swaps input and message for the key, keeps imageNoClick shown for two seconds
 * and then asks cCom for Pane03. The chest and the SAY button check ItemBox02 for the key or
 * UekaraMahou and open their pane, or show a hint when it is missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM02ABC_Col : MonoBehaviour
{
    public GameObject MessageSabu;
    public GameObject InputSabu;

    public GameObject ItemKey;
    public GameObject imageNoClick;


    // Start is called before the first frame update
    void Start()
    {
        InputSabu.SetActive(true);
        ItemKey.SetActive(false);
        MessageSabu.SetActive(true);
    }

    public void ImoutoBGM()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Zenmetu);
    }


    public void OnInputSoutiSecound()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        cCom.instance.ShowPanel(cCom.Panel.Pane13);
    }


    public void ClearSyoriSub()
    {
        StartCoroutine(OnePointWait());
    }
    IEnumerator OnePointWait()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);

        imageNoClick.gameObject.SetActive(true);
        InputSabu.SetActive(false);
        ItemKey.SetActive(true);
        MessageSabu.SetActive(false);
        yield return new WaitForSeconds(2.0f);
        Debug.Log("サブ謎をクリアしたよ");
        imageNoClick.gameObject.SetActive(false);
        cCom.instance.ShowPanel(cCom.Panel.Pane03);
    }
 



    public void OnTakaraBako()
    {
        MessageManager.instance.HidePanel();
        bool use = ItemBox02.instance.CanUseItem(ItemMane02.Item.Key);
        if (!use)
        {
            MessageManager.instance.ShowMessege("鍵があれば・・・");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
    }

    public void OnButtonSAY()
    {
        MessageManager.instance.HidePanel();
        bool use = ItemBox02.instance.CanUseItem(ItemMane02.Item.UekaraMahou);

        if (!use)
        {
            MessageManager.instance.ShowMessege("真上から見られる方法があるかもしれない");
            return;
        }
        // Only this check plays the find sound before opening its pane; the chest opens silently.
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);

        cCom.instance.ShowPanel(cCom.Panel.Pane11);
    }
}
