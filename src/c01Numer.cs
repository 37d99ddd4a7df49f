/*
 * Digit-dial puzzle: each click advances one Text label's digit, wrapping from 9 to 0, and the
 * check button compares every label with seikai_num, firing ClearedAction when all of them match.
 * The digits live only in the label text, so each label must start out holding an integer string.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Events;

public class c01Numer : MonoBehaviour
{
    public Text[] InNumTextObj;
    public int[] seikai_num;
    public UnityEvent ClearedAction;

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// ボタン押したときにキック
    /// </summary>
    /// <param name="position"></param>
    public void onClickButton(int position)
    {
        //音しょり
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        ChengeNum(position);
    }
    public void onCheckButton()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        if (IsClear())
        {
            Cleared();
        }
    }
    private void ChengeNum(int position)
    {
        int intNum;
        // int.Parse throws a FormatException if the label text is not an integer.
        intNum = int.Parse(InNumTextObj[position].GetComponent<Text>().text);
        intNum = intNum + 1;
        // Wraps only on exactly 10; for example, 9 becomes 10 and then 0.
        if (intNum == 10)
        {
            intNum = 0;
        }
        InNumTextObj[position].GetComponent<Text>().text = intNum.ToString();
    }


    private bool IsClear()
    {
        // Loops over the labels, so seikai_num needs at least as many entries as InNumTextObj.
        for (int i = 0; i < InNumTextObj.Length; i++)
        {
            if (int.Parse(InNumTextObj[i].GetComponent<Text>().text) != seikai_num[i])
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
}
