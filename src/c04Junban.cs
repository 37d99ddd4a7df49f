/*
 * Sequence puzzle: each press records a button number in inputJunban. Once as many presses have
 * been recorded as clearJunban has entries, the sequence is compared, the count resets, and either
 * ClearedAction fires or the prompt text returns. A wrong press is judged only at the end of the
 * sequence, not when it happens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class c04Junban : MonoBehaviour
{
    public Text MissText;
    public int[] clearJunban;
    /// <summary>
    /// Must be at least as long as clearJunban, or the recording step throws.
    /// </summary>
    public int[] inputJunban;

    public UnityEvent ClearedAction;
    private int intJunCount = 0;
    private bool bJunClear = true;

    private void Start()
    {
        Syokika();
    }
    private void Syokika()
    {
        intJunCount = 0;
        bJunClear = true;

        MissText.text = "正しい順番で押下せよ";
    }
    public void PushButton(int intButton)
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        CheckJun(intButton);
    }
    private void CheckJun(int intButton)
    {
        MissText.text = "";//　メッセージ消し

        inputJunban[intJunCount] = intButton;
        intJunCount = intJunCount + 1;

        // Example: with a three-step answer, the third press triggers the check.
        if (intJunCount >= clearJunban.Length)
        {
            bJunClear = Check();

            // The count resets before the branch, so after a clear, further presses start a new
            // sequence.
            intJunCount = 0;//最終チェックごとに　インプットカウントをリセット

            if (bJunClear == true)
            {
                Debug.Log("クリア");
                ClearedAction.Invoke();
            }
            else
            {
                Debug.Log("NG:リセット　初期化");
                Syokika();
            }
        }
    }
    public bool Check()
    {
        for (int i = 0; i < clearJunban.Length; i++)
        {
            if (inputJunban[i] != clearJunban[i])
            {
                return false;
            }
        }
        return true;
    }
}
