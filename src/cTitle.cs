/*
 * Title screen: stores the trial marker read from a text label in PlayerPrefs, shows the
 * trial-only note unless the marker is "0", and on first run seeds zeroed CONS_SEIKAI_FLAG and
 * CONS_SEIKAI_FROM entries for ten stages. The start button loads the stage-select scene.
 */
using UnityEngine;
using UnityEngine.UI;           //click用
using UnityEngine.SceneManagement;  //ステージセレクトに戻る用に使う

public class cTitle : MonoBehaviour
{
    public GameObject txtTaiSei;
    public GameObject TextTaiOnly;
    string strTaiSei;

    // Start is called before the first frame update
    void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.YukinoMura);
        strTaiSei = txtTaiSei.GetComponent<Text>().text;
        // Written on every launch, so cSelect always sees the label's current text.
        PlayerPrefs.SetString(cCom.CONS_TAIKENBAN, strTaiSei);

        if (strTaiSei == "0")
        {
            TextTaiOnly.SetActive(false);
        }
        else
        {
            TextTaiOnly.SetActive(true);
        }

        // 100 is returned only when the key is missing, which marks a first run or a run after
        // DeleteAll; a stored 0 or 1 skips the seeding.
        int intCon = PlayerPrefs.GetInt("CONS_SEIKAI_FLAG0", 100);
        Debug.Log(intCon);
        if (intCon == 100)
        {
            //ありませんでした。ということは、はじめて起動したということ

            //１０個分、０ありまーす
            for (int i = 0; i < 10; i++)
            {
                PlayerPrefs.SetInt(cCom.CONS_SEIKAI_FLAG + i, 0);
            }
            for (int i = 0; i < 10; i++)
            {
                PlayerPrefs.SetInt(cCom.CONS_SEIKAI_FROM + i, 0);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PushStartButton()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        //ステージセレクトに遷移

        SceneManager.LoadScene("scSelect");
    }
}
