/*
 * Color-dial puzzle: each click moves one slot through RED, BLUE, YELLOW, GREEN and WHITE, then
 * back to RED, and redraws its tint. The check button compares currentCOLOR with clearCOLOR and
 * invokes ClearedAction when they all match. The starting colors come from the serialized
 * currentCOLOR values, which Start only draws. InImageColor and clearCOLOR need at least as many
 * entries as currentCOLOR.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Events;

public class c05Col : MonoBehaviour
{

    //画像オブジェクト３つ
    public Image[] InImageColor;
    /// <summary>
    /// Compared position by position with currentCOLOR.
    /// </summary>
    public SEL_COLOR[] clearCOLOR;
    public SEL_COLOR[] currentCOLOR;
    public UnityEvent ClearedAction;

    public enum SEL_COLOR
    {
        RED,
        BLUE,
        YELLOW,
        GREEN,
        WHITE,
        /// <summary>
        /// Sentinel for wrapping; it has no color of its own.
        /// </summary>
        Max,
    }
    private void Start()
    {
        for (int i = 0; i < currentCOLOR.Length; i++)
        {
            ShowColorImage(i);
        }

    }
    /// <summary>
    /// ボタン押したときにキック
    /// </summary>
    /// <param name="position"></param>
    public void onClickButton(int position)
    {
        //音しょり
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        ChangeColor(position);
       
        //ボタンに反映
        ShowColorImage(position);
    }
    public void onCheckButton()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        if (IsClear())
        {
            Cleared();
        }
    }
    private bool IsClear()
    {
        for (int i = 0; i < currentCOLOR.Length; i++)
        {
            if (currentCOLOR[i] != clearCOLOR[i])
            {
                return false;
            }
        }

        return true;
    }
    private void Cleared()
    {
        Debug.Log("クリアしたよ");
        ClearedAction.Invoke();
    }

    private void ChangeColor(int position)
    {
        // Example: WHITE (4) incremented becomes Max (5), which wraps to RED (0).
        currentCOLOR[position]++;
        //Maxになったら先頭に戻る
        if (currentCOLOR[position] >= SEL_COLOR.Max)
        {
            currentCOLOR[position] = SEL_COLOR.RED;
        }
    }
    private void ShowColorImage(int position)
    {
        Image childObj = InImageColor[position];

        //Switch文の中で、色を決める
        switch (currentCOLOR[position])
        {
            case SEL_COLOR.RED:
                // GetComponentInChildren checks the slot object itself before its children, so
                // this tints the slot's own Image when it has one.
                childObj.GetComponentInChildren<Image>().color = Color.red;
                break;
            case SEL_COLOR.BLUE:
                childObj.GetComponentInChildren<Image>().color = Color.blue;
                break;
            case SEL_COLOR.YELLOW:
                childObj.GetComponentInChildren<Image>().color = Color.yellow;
                break;
            case SEL_COLOR.GREEN:
                childObj.GetComponentInChildren<Image>().color = Color.green;
                break;
            case SEL_COLOR.WHITE:
                childObj.GetComponentInChildren<Image>().color = Color.white;
                break;
        }

    }

}
