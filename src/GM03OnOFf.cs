/*
 * Runs a puzzle scene: Start plays Zenmetu, shows the input and message and hides the key.
 * ClearSyoriSayuu starts a coroutine that plays the find sound, swaps input and message for the
 * key, keeps imageNoClick shown for two seconds, then asks cCom for Pane03. OnTakaraBako and On9In
 * read ItemBox03 for the key or MidoriMahou and open Pane12 or Pane11, or else show a hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM03OnOFf : MonoBehaviour
{
    public GameObject MessageSayuu;
    public GameObject InputSayuu;

    public GameObject ItemKey;
    public GameObject imageNoClick;

    private void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Zenmetu);
        InputSayuu.SetActive(true);
        ItemKey.SetActive(false);
        MessageSayuu.SetActive(true);
    }

    public void OnSayuSouti()
    {
        cCom.instance.ShowPanel(cCom.Panel.Pane13);
    }



    public void ClearSyoriSayuu()
    {
        StartCoroutine(OnePointWait());
    }
    IEnumerator OnePointWait()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);

        imageNoClick.gameObject.SetActive(true);
        InputSayuu.SetActive(false);
        ItemKey.SetActive(true);
        MessageSayuu.SetActive(false);
        // The wait uses scaled game time, so a time scale of zero holds the sequence here.
        yield return new WaitForSeconds(2.0f);
        Debug.Log("左右クリアしたよ");
        imageNoClick.gameObject.SetActive(false);
        cCom.instance.ShowPanel(cCom.Panel.Pane03);
    }



    public void OnTakaraBako()
    {
        // Hiding first means a successful check leaves no message on screen.
        MessageManager.instance.HidePanel();
        bool use = ItemBox03.instance.CanUseItem(ItemMane03.Item.Key);
        if (!use)
        {
            MessageManager.instance.ShowMessege("鍵があれば・・・");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
    }

    public void On9In()
    {

        MessageManager.instance.HidePanel();
        bool use = ItemBox03.instance.CanUseItem(ItemMane03.Item.MidoriMahou);

        if (!use)
        {
            MessageManager.instance.ShowMessege("風を感じる…魔力があれば、変化がおきそうだ");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane11);
    }




}
