/*
 * Toggle puzzle: each press flips one on/off flag and recolors its image green for on or white for
 * off, then compares the whole pattern with clearOnOff. ClearedAction fires on every press that
 * leaves the pattern matching, so it can fire again when later presses return to the answer.
 * bOnOffNow and clearOnOff must each be at least as long as InImageOnOff.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class c03OnOff : MonoBehaviour
{
    public Image[] InImageOnOff;
    public bool[] clearOnOff;
    /// <summary>
    /// Any values set in the inspector are overwritten with false in Start.
    /// </summary>
    public bool[] bOnOffNow;
    public UnityEvent ClearedAction;

    void Start()
    {
        for (int i = 0; i < InImageOnOff.Length; i++)
        {
           //初期化　設問
           bOnOffNow[i] = false;           //今は全部OFF状態
            // Only recolors the image; no check runs here, so an all-off answer is not reported
            // until a button is pressed.
            ChengeOnOff2(i);
        }
    }
    public void PushButton(int intButton)
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        //ほんだら、ボタン押下に応じて、色をかえて
        ChengeOnOff(intButton);
        //正解パターンかチェック
        CheckOnOff();
    }
    private void ChengeOnOff(int intButton)
    {
        if (bOnOffNow[intButton])  //bOnOffNowTRUEだったらfALSEに
        {
            bOnOffNow[intButton] = false;
        }
        else
        {
            bOnOffNow[intButton] = true;//falseだったらtrueに
        }
        //色変えサブルーチン呼びし作戦
        ChengeOnOff2(intButton);
    }
    private void ChengeOnOff2(int intButton)  //色だけ変えるサブルーチン
    {
        Image objImg;
        objImg = InImageOnOff[intButton];

        //ボタンによって色かえ
        if (bOnOffNow[intButton])
        {
            //ONか色に変身させ
            objImg.color = Color.green;
        }
        else
        {
            //オフ色に変身させ
            objImg.color = Color.white;
        }
    }

    /// <summary>
    /// Stops at the first mismatch; for example, with flags {T,F} against the answer {T,T}, it
    /// breaks at index 1 and nothing fires.
    /// </summary>
    public void CheckOnOff()
    {
        bool bOnceClear = true;
        for (int i = 0; i < InImageOnOff.Length; i++)
        {
            if (bOnOffNow[i] != clearOnOff[i])
            {
                bOnceClear = false;
                break;
            }
        }
        if (bOnceClear == true)
        {
            Debug.Log("オンオフクリアしたよ");
            ClearedAction.Invoke();
        }

    }

    private void Cleared()
    {
        Debug.Log("クリアしたよ");
        ClearedAction.Invoke();
    }
}
