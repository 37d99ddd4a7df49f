/*
 * Runs a puzzle scene that keeps whatever music was playing: Start shows the input and message and
 * hides the key. ClearSyoriNum starts a coroutine that plays the find sound, swaps input and
 * message for the key, keeps imageNoClick shown for two seconds and then asks cCom for Pane03.
 * OnTakaraBako and OnFireYellow check ItemBox04 for the key or KiiroMahou, opening Pane12 or
 * Pane11, or else showing a hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM04Col_Num : MonoBehaviour
{
    public GameObject MessageNum;
    public GameObject InputNum;

    public GameObject ItemKey;
    public GameObject imageNoClick;

    private void Start()
    {
        InputNum.SetActive(true);
        ItemKey.SetActive(false);
        MessageNum.SetActive(true);
    }

    public void OnNumSouti()
    {

        cCom.instance.ShowPanel(cCom.Panel.Pane13);
    }




    public void ClearSyoriNum()
    {
        StartCoroutine(OnePointWait());
    }
    IEnumerator OnePointWait()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);

        // Everything is switched before the wait, so the key appears at once and only the Pane03
        // request waits two seconds.
        imageNoClick.gameObject.SetActive(true);
        InputNum.SetActive(false);
        ItemKey.SetActive(true);
        MessageNum.SetActive(false);
        yield return new WaitForSeconds(2.0f);
        Debug.Log("数字クリアしたよ");
        imageNoClick.gameObject.SetActive(false);
        cCom.instance.ShowPanel(cCom.Panel.Pane03);
    }

    public void OnTakaraBako()
    {
        MessageManager.instance.HidePanel();
        bool use = ItemBox04.instance.CanUseItem(ItemMane04.Item.Key);
        if (!use)
        {
            MessageManager.instance.ShowMessege("鍵があれば・・・");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
    }

    public void OnFireYellow()
    {

        MessageManager.instance.HidePanel();
        bool use = ItemBox04.instance.CanUseItem(ItemMane04.Item.KiiroMahou);

        if (!use)
        {
            MessageManager.instance.ShowMessege("弱々しく光っている。魔力があれば、何かを照らすかもしれない");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane11);
    }


}
