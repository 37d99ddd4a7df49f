/*
 * Runs a cycling-image puzzle: each button starts on Gazou03 and steps Gazou01, Gazou02, Gazou03
 * and back on each click, showing the matching sprite. The check button compares every position
 * with clearMarks and invokes ClearedAction on a full match.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Linq;

public class c00Gazou : MonoBehaviour
{
    public enum Mark
    {
        Gazou01,
        Gazou02,
        Gazou03,
        Max
    }


    public Image[] button;

    public Sprite[] markSource;

    /// <summary>
    /// Fixed at three entries, so button may hold at most three images and clearMarks needs at
    /// least three marks.
    /// </summary>
    Mark[] currentMark = new Mark[3];

    public Mark[] clearMarks;

    public UnityEvent ClearedAction;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < button.Length; i++)
        {
            currentMark[i] = Mark.Gazou03;
            ShowMarkImage(i);
        }
    }


    public void onClickButton(int position)
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        ChangeMark(position);
        ShowMarkImage(position);
    }

  
    public void onCheckButton()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        if (IsClear() == true)
        {
            Cleared();
        }
    }


    bool IsClear()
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

    void Cleared()
    {
        Debug.Log("クリアしたよ");
        ClearedAction.Invoke();

    }
    void ChangeMark(int position)
    {
        currentMark[position]++;

        // Max is only a bound: Gazou03 (2) plus one gives Max (3), which wraps to Gazou01 (0).
        if (currentMark[position] >= Mark.Max)
        {
            currentMark[position] = Mark.Gazou01;
        }

    }

    void ShowMarkImage(int position)
    {
        button[position].sprite = Getsource(currentMark[position]);
    }

    Sprite Getsource(Mark mark)
    {
        int index = (int)mark;
        return markSource[index];
    }
}
