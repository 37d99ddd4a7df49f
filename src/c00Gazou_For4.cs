/*
 * Cycles each picture slot through a set of sprites when it is clicked, and fires ClearedAction
 * when the check button finds every slot matching clearMarks. Start puts each slot on Gazou03 and
 * draws it. onClickButton advances one slot and redraws it. currentMark has a fixed length of
 * three, so button may hold at most three images and clearMarks needs at least three entries.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class c00Gazou_For4 : MonoBehaviour
{
    //画像オブジェクト３つ
    public Image[] button;
    //[0]=もも [1]=りんご [2]=いちご [3]=ゆうばり
    public Sprite[] markSource;
    public Mark[] clearMarks;
    public UnityEvent ClearedAction;
    /// <summary>
    /// Holds the mark shown in each slot; its length of three sets how many slots IsClear compares.
    /// </summary>
    private Mark[] currentMark = new Mark[3];
    public enum Mark
    {
        Gazou01,
        Gazou02,
        Gazou03,
        Gazou04,
        /// <summary>
        /// Max is a sentinel, not a mark. ChangeMark wraps when a slot reaches it, and Getsource
        /// uses a mark's int value as the markSource index, so markSource needs one sprite for each
        /// mark before Max.
        /// </summary>
        Max,
    }
    private void Start()
    {
        for (int i = 0; i < button.Length; i++)
        {
            currentMark[i] = Mark.Gazou03;
            ShowMarkImage(i);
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
        ChangeMark(position);
        ShowMarkImage(position);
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
        for (int i = 0; i < currentMark.Length; i++)
        {
            if (currentMark[i] != clearMarks[i])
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

    private void ChangeMark(int position)
    {
        //一文字進める
        currentMark[position]++;
        //Maxになったら先頭に戻る
        if (currentMark[position] >= Mark.Max)
        {
            currentMark[position] = Mark.Gazou01;
        }
    }
    private void ShowMarkImage(int position)
    {
        button[position].sprite = Getsource(currentMark[position]);
    }
    private Sprite Getsource(Mark mark)
    {
        int index = (int)mark;

        return markSource[index];
    }
}
