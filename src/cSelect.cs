/*
 * Builds the stage-select screen from PlayerPrefs. For ten stages it reads each solved flag, tints
 * solved buttons cyan, and unlocks a stage's successor only once that stage is solved, with the
 * trial build capping the unlocks. If the first nine stages are all solved, it switches the music
 * and shows the thank-you button and image. Picking a stage stores its number and name and clears
 * the hint and answer flags, then loads the scene named by the button's label text.
 */
using UnityEngine;
using UnityEngine.UI;           //click用
using UnityEngine.SceneManagement;  //ステージセレクトに戻る用に使う

public class cSelect : MonoBehaviour
{
    public GameObject panelOya;
    public GameObject buttonArigatou;
    public GameObject ImageImouto;
    string strTaikenban;

    /// <summary>
    /// Start indexes positions 0 to 9 without checking, so both arrays need ten entries.
    /// </summary>
    public GameObject[] txtStageName = new GameObject[10];
    public GameObject[] buttonStage = new GameObject[10];
    string[] strStageName = new string[10];
    int[] intSeikaiFlag = new int[10];

    // Start is called before the first frame update
    void Start()
    {
        strTaikenban = PlayerPrefs.GetString(cCom.CONS_TAIKENBAN);
        for (int i = 0; i < 10; i++)
        {

            //表示用文字列セットしセてー
            strStageName[i] = txtStageName[i].GetComponent<Text>().text;
            string strFlag = cCom.CONS_SEIKAI_FLAG + i;
            intSeikaiFlag[i] = PlayerPrefs.GetInt(strFlag);
            SeikaiButton(i);
            // Stops at 8 because SeikaiButtonInteractable also sets the following button; the
            // tenth stage's flag unlocks nothing.
            if (i < 9)
            {
                SeikaiButtonInteractable(i);
                Debug.Log ("表示は" + i);

            }

        }

        // Only stages 0 to 8 count toward the all-clear; the tenth stage's flag is read but
        // ignored.
        bool allClearflag = true;
        for (int i = 0; i < 10; i++)
        {
            string strFlag = cCom.CONS_SEIKAI_FLAG + i;
            intSeikaiFlag[i] = PlayerPrefs.GetInt(strFlag);

            if ((intSeikaiFlag[i] == 0) && (i < 9))
            {
                allClearflag = false;
            }
        }
        if (allClearflag == false)
        {
            AudioManager.instance.PlayBGM(AudioManager.BGM.YukinoMura);
            buttonArigatou.SetActive(false);
            ImageImouto.SetActive(false);
        }
        else
        {
            AudioManager.instance.PlayBGM(AudioManager.BGM.Sabishii);
            buttonArigatou.SetActive(true);
            ImageImouto.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PushArigatou()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        SceneManager.LoadScene("scArigatou");

    }
    public void PushButton(int intStage)
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        //ステージ名をグローバル変数にセットして、

        string strSname = strStageName[intStage];

        // cCom reads this number back to build the key for its solved flag.
        PlayerPrefs.SetInt(cCom.NOW_STAGE_NUMBER, intStage);
        PlayerPrefs.SetString(cCom.NOW_STAGE_NAME, strSname);
        PlayerPrefs.SetInt(cCom.CONS_FLAG_HINT, 0);
        PlayerPrefs.SetInt(cCom.CONS_FLAG_KOTAE, 0);
        //ステージシーンに遷移
       
        SceneManager.LoadScene(strSname);
    }
    private void SeikaiButton(int intButton)
    {
        GameObject objButton = buttonStage[intButton];
        if (intSeikaiFlag[intButton] == 1)
        {
            objButton.GetComponentInChildren<Image>().color = Color.cyan;
        }
        else
        {
            objButton.GetComponentInChildren<Image>().color = Color.white;
        }
    }
    /// <summary>
    /// Example: if stage 2's flag is 1, button 3 becomes interactable; if it is 0, button 3 is
    /// locked. Button 0 is enabled explicitly, and every other button depends only on its
    /// predecessor.
    /// </summary>
    private  void SeikaiButtonInteractable(int intButton)
    {
        GameObject objButton = buttonStage[intButton];
        GameObject objButtonNext = buttonStage[intButton + 1];
        if (intButton == 0)
        {
            objButton.GetComponent<Button>().interactable = true;
        }

        if (intSeikaiFlag[intButton] == 1)
        {
            objButtonNext.GetComponent<Button>().interactable = true;
        }
        else
        {
            objButtonNext.GetComponent<Button>().interactable = false;
        }

        // When the trial marker is "1", buttons 3 and later stay locked whatever their flags say,
        // while buttons 0 to 2 follow the normal rule.
        if (strTaikenban == "1")
        {
            if (intButton >= 2)
            {
                objButtonNext.GetComponent<Button>().interactable = false;
            }
        }

    }
    public void PushToTitle()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        // Erases every saved key, including the solved flags and the trial marker; cTitle's Start
        // then finds CONS_SEIKAI_FLAG0 missing and seeds zeros again.
        PlayerPrefs.DeleteAll();
        //タイトルシーンに遷移

        SceneManager.LoadScene("scTitle");
    }

    void MoveSelect()
    {
        panelOya.transform.localPosition = new Vector3(0, 0, 0);
    }
    void Page01()
    {
        // Offsets the parent panel 1400 units on y.
        panelOya.transform.localPosition = new Vector3(0, 1400, 0);
    }
}
