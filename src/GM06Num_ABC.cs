/*
 * Runs a puzzle scene: Start plays Kakkoii, shows the input and message and hides the key, and
 * BGMOnnakishiHert changes the music to Sabishii. ClearSyoriSub starts a coroutine that plays the
 * find sound, swaps input and message for the key, keeps imageNoClick shown for two seconds and
 * then asks cCom for Pane03. OnTakaraBako and OnWhiteBlack check ItemBox06 for the key or
 * WhiteMahou, opening Pane12 or Pane11, or else showing a hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM06Num_ABC : MonoBehaviour
{

    public GameObject MessageSabu;
    public GameObject InputSabu;

    public GameObject ItemKey;
    public GameObject imageNoClick;

    private void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Kakkoii);
        InputSabu.SetActive(true);
        ItemKey.SetActive(false);
        MessageSabu.SetActive(true);
    }

    /// <summary>
    /// Switches the track mid-scene when called from an event.
    /// </summary>
    public void BGMOnnakishiHert()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Sabishii);
    }

    public void OnInputSoutiSecound()
    {
        // The click sound plays before the pane request, unlike the clear sequence, which uses the
        // find sound.
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        cCom.instance.ShowPanel(cCom.Panel.Pane13);
    }

    
    public void ClearSyoriSub()
    {
        // Each call starts its own coroutine, so two quick calls run the sequence twice and ask
        // for Pane03 twice.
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
        bool use = ItemBox06.instance.CanUseItem(ItemMane06.Item.Key);
        if (!use)
        {
            MessageManager.instance.ShowMessege("鍵があれば・・・");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
    }

    public void OnWhiteBlack()
    {
        MessageManager.instance.HidePanel();
        bool use = ItemBox06.instance.CanUseItem(ItemMane06.Item.WhiteMahou);

        if (!use)
        {
            MessageManager.instance.ShowMessege("魔力があれば、何か変わるかもしれない");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane11);
    }


}
