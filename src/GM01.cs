/*
 * Runs one puzzle scene: Start plays Kanashii music, shows the number input and hides the key.
 * ClearSyoriSuuji starts a coroutine that plays the find sound, swaps the input and message for
 * the key, keeps imageNoClick shown for two seconds and then asks cCom for Pane03. OnTakaraBako
 * and OnHonoo each hide the message panel, then open their pane only if ItemBox01 holds the needed
 * item, or else show a hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM01 : MonoBehaviour
{
    public GameObject MessageSuuji;  
    public GameObject InputNumber;  

    public GameObject ItemKey;  
    public GameObject imageNoClick;

    // Start is called before the first frame update
    void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Kanashii);

        InputNumber.SetActive(true);
        ItemKey.SetActive(false);
    }

    public void BGMZenmetu()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Zenmetu);
    }
    public void BGMKanashii()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Kanashii);
    }
    public void OnSuujiSouti()
    {
        cCom.instance.ShowPanel(cCom.Panel.Pane13);
    }


    public void ClearSyoriSuuji()
    {
        StartCoroutine(OnePointWait());
    }
    IEnumerator OnePointWait()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);

        imageNoClick.gameObject.SetActive(true);
        InputNumber.SetActive(false);
        ItemKey.SetActive(true);
        MessageSuuji.SetActive(false);
        yield return new WaitForSeconds(2.0f);
        Debug.Log("数字クリアしたよ");
        imageNoClick.gameObject.SetActive(false);
        cCom.instance.ShowPanel(cCom.Panel.Pane03);
    }

    public void OnTakaraBako()
    {
        // Hiding first leaves no message open on success; the check only reads ItemBox01, so the
        // key is still held afterwards.
        MessageManager.instance.HidePanel();
        bool use = ItemBox01.instance.CanUseItem(ItemMane01.Item.Key);
        if (!use)
        {
            MessageManager.instance.ShowMessege("鍵があれば・・・");
            return;
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
    }

    public void OnHonoo()
    {

        MessageManager.instance.HidePanel();
        bool use = ItemBox01.instance.CanUseItem(ItemMane01.Item.HonouMahou);

        if (!use)
        {
            MessageManager.instance.ShowMessege("魔力を満たせば、見えないものが見えるだろう");
            return;       
        }
        cCom.instance.ShowPanel(cCom.Panel.Pane11);
    }



}
