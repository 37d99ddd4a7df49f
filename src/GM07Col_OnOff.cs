/*
 * Runs a puzzle scene: Start plays Zenmetu, shows the input and message and hides the key, and
 * BGMMajyotoujyou switches the music to Kakkoii. ClearSyoriSub starts a coroutine that plays the
 * find sound, swaps input and message for the key, keeps imageNoClick shown for two seconds and
 * then asks cCom for Pane03. OnTakaraBako and OnGrayHonou check ItemBox07 for the key or
 * GrayMahou, opening Pane12 or Pane11, or else showing a hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM07Col_OnOff : MonoBehaviour
{
    public GameObject MessageSabu;
    public GameObject InputSabu;

    public GameObject ItemKey;
    public GameObject imageNoClick;

    private void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Zenmetu);
        InputSabu.SetActive(true);
        ItemKey.SetActive(false);
        MessageSabu.SetActive(true);
    }


    public void OnInputSoutiSecound()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        cCom.instance.ShowPanel(cCom.Panel.Pane13);
    }

    public void BGMMajyotoujyou()
    {
        // PlayBGM replaces the clip on the shared music source, so Zenmetu stops here.
        AudioManager.instance.PlayBGM(AudioManager.BGM.Kakkoii);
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
        bool use = ItemBox07.instance.CanUseItem(ItemMane07.Item.Key);
        if (!use)
        {
            MessageManager.instance.ShowMessege("鍵があれば・・・");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
    }

    public void OnGrayHonou()
    {
        MessageManager.instance.HidePanel();
        bool use = ItemBox07.instance.CanUseItem(ItemMane07.Item.GrayMahou);

        if (!use)
        {
            MessageManager.instance.ShowMessege("魔力があれば、何か変わるかもしれない");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane11);
    }


}
