/*
 * Runs a stage scene. One large parent panel holds a grid of screens, and ShowPanel slides it so
 * the chosen screen is in view, then turns on only the arrow, back and item-box controls that
 * screen uses. The arrow, back and jump handlers pick the next Panel from currentPanel and send it
 * through ShowPanel. Solving the stage goes through ClearSyori, which blocks clicks for two
 * seconds, shows the first clear screen and saves a solved flag for the current stage number in
 * PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;  //ステージセレクトに戻る用に使う

public class cCom : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key names shared with cSelect and cTitle. CONS_SEIKAI_FLAG and CONS_SEIKAI_FROM
    /// are prefixes with the stage index appended, for example CONS_SEIKAI_FLAG3.
    /// </summary>
    public const string CONS_TAIKENBAN = "CONS_TAIKENBAN";
    public const string NOW_STAGE_NAME = "NOW_STAGE_NAME";
    public const string CONS_GO_INPUT = "CONS_GO_INPUT";
    public const string CONS_FLAG_HINT = "CONS_FLAG_HINT";
    public const string CONS_FLAG_KOTAE = "CONS_FLAG_KOTAE";
    public const string CONS_SEIKAI_FROM = "CONS_SEIKAI_FROM";
    public const string CONS_SEIKAI_FLAG = "CONS_SEIKAI_FLAG";
    public const string NOW_STAGE_NUMBER = "NOW_STAGE_NUMBER";
    string strNowStageName;
    int intHintFlag;
    int intKotaeFlag;
    int intStageNumber;

    public GameObject panelOya;
    public GameObject buttonMigi;
    public GameObject buttonHidari;
    public GameObject buttonModoru;

    public GameObject ItemBox;

    public GameObject imageNoClick;

    /// <summary>
    /// Static, so it is shared across instances and keeps its value across scene loads until Start
    /// resets it to PaneOP.
    /// </summary>
    public static Panel currentPanel;

    /// <summary>
    /// Assigned in Awake so that other scripts can call through it from their Start.
    /// </summary>
    public static cCom instance;    //　メソッド呼び出しようにしす

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// For grid screens, the tens digit is the row and the units digit is the column. The opening
    /// and clear screens use negative values, which ShowPanel maps to positions outside that grid.
    /// </summary>
    public enum Panel
    {
        Pane00 = 0,
        Pane01 = 1,
        Pane02 = 2,
        Pane03 = 3,
        Pane10 = 10,
        Pane11 = 11,
        Pane12 = 12,
        Pane13 = 13,
        Pane20 = 20,
        Pane21 = 21,
        Pane22 = 22,
        Pane23 = 23,
        PaneOP = -10,
        PaneClear1 = -1,
        PaneClear2 = -2,
    }
    /// <summary>
    /// Size of one screen in the parent panel's local units; used as the step per column and per
    /// row.
    /// </summary>
    public enum PanelSize
    {
        x = 1000,
        y = 700,
    }
    void Start()
    {
        // Starts with the message panel hidden, the click blocker off and the opening screen
        // shown.
        MessageManager.instance.HidePanel();
        imageNoClick.SetActive(false);
        currentPanel = Panel.PaneOP;
        ShowPanel(currentPanel);
    }

    /// <summary>
    /// Turns every optional control off, so ShowPanel needs to enable only what the next screen
    /// uses.
    /// </summary>
    void HideYajirushi()
    {
        buttonMigi.SetActive(false);
        buttonHidari.SetActive(false);
        buttonModoru.SetActive(false);
        ItemBox.SetActive(false);
    }

    public void ShowPanel(Panel nextPanel)
    {
        HideYajirushi();

        currentPanel = nextPanel;

        // Example: Pane12 (12) gives column 2 and row 1.
        int intX = (int)currentPanel % 10;  //2桁の数字を１０でワリ
        int intY = (int)currentPanel / 10;  //２桁の数字を１０でワリワリ

        // Column 2 and row 1 give x = -2000 and y = 700. Because C# division truncates, PaneOP
        // (-10) gives x 0 and y -700, and PaneClear1 (-1) gives x 1000 and y 0.
        intX = (int)PanelSize.x * intX * -1; //上画面の横移動数　－１０００ｘ列番号
        intY = (int)PanelSize.y * intY;     // 上画面のＹ移動数　７００ｘ行番号

        Debug.Log("x = " + intX);
        Debug.Log("y = " + intY);

        panelOya.transform.localPosition = new Vector2(intX, intY);

        //上うごかす。

        currentPanel = nextPanel;
        // Screens not listed, such as the opening and clear screens, keep every control hidden.
        // Pane10 shows the back button without the item box, and row 2 shows arrows without it.
        switch (nextPanel)
        {
            case Panel.Pane00:
                buttonMigi.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane01:
                buttonMigi.SetActive(true);
                buttonHidari.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane02:
                buttonMigi.SetActive(true);
                buttonHidari.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane03:

                buttonHidari.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane10:
                buttonModoru.SetActive(true);
             
                break;
            case Panel.Pane11:
                buttonModoru.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane12:
                buttonModoru.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane13:
                buttonModoru.SetActive(true);
                ItemBox.SetActive(true);
                break;
            case Panel.Pane20:
                buttonMigi.SetActive(true);
                break;
            case Panel.Pane21:
                buttonMigi.SetActive(true);
                buttonHidari.SetActive(true);
                break;
            case Panel.Pane22:
                buttonMigi.SetActive(true);
                buttonHidari.SetActive(true);
                break;
            case Panel.Pane23:
                buttonHidari.SetActive(true);
                break;
        }
    }

    public void OnOpNextButton()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        ShowPanel(Panel.Pane00);
    }
    /// <summary>
    /// Steps right along row 0 from Pane00 to Pane03. From Pane03, or from any screen outside
    /// Pane00 to Pane02, it goes to Pane00.
    /// </summary>
    public void OnMigiYajirushi()
    {
        MessageManager.instance.HidePanel();

        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        Debug.Log(currentPanel);

        if (currentPanel == Panel.Pane00)
        {
            ShowPanel(Panel.Pane01);
        }
        else if (currentPanel == Panel.Pane01)
        {
            ShowPanel(Panel.Pane02);
        }
        else if (currentPanel == Panel.Pane02)
        {
            ShowPanel(Panel.Pane03);
        }
        else
        {
            ShowPanel(Panel.Pane00);
        }
    }
    /// <summary>
    /// Steps left along row 0. From Pane00, or from any screen outside Pane01 to Pane03, it lands
    /// on Pane00.
    /// </summary>
    public void OnHidariYajirushi()
    {
        MessageManager.instance.HidePanel();

        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        if (currentPanel == Panel.Pane03)
        {
            ShowPanel(Panel.Pane02);
        }
        else if (currentPanel == Panel.Pane02)
        {
            ShowPanel(Panel.Pane01);
        }
        else if (currentPanel == Panel.Pane01)
        {
            ShowPanel(Panel.Pane00);
        }
        else
        {
            ShowPanel(Panel.Pane00);
        }
    }
    /// <summary>
    /// Back from row 1 returns to the row 0 screen in the same column, for example Pane12 to
    /// Pane02. Any other screen goes to Pane00.
    /// </summary>
    public void OnShitaYajirushi()
    {
        MessageManager.instance.HidePanel();

        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        if (currentPanel == Panel.Pane10)
        {
            ShowPanel(Panel.Pane00);
        }
        else if (currentPanel == Panel.Pane11)
        {
            ShowPanel(Panel.Pane01);
        }
        else if (currentPanel == Panel.Pane12)
        {
            ShowPanel(Panel.Pane02);
        }
        else if (currentPanel == Panel.Pane13)
        {
            ShowPanel(Panel.Pane03);
        }

        else
        {
            ShowPanel(Panel.Pane00);
        }
    }
    /// <summary>
    /// Takes a two-digit row-and-column string such as "12"; any string not listed goes to Pane00.
    /// </summary>
    public void GotToPanel(string strInPanelNum)
    {
        MessageManager.instance.HidePanel();
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        switch (strInPanelNum)
        {
            case "00":
                ShowPanel(Panel.Pane00);
                break;
            case "01":
                ShowPanel(Panel.Pane01);
                break;
            case "02":
                ShowPanel(Panel.Pane02);
                break;
            case "03":
                ShowPanel(Panel.Pane03);
                break;
            case "10":
                ShowPanel(Panel.Pane10);
                break;
            case "11":
                ShowPanel(Panel.Pane11);
                break;
            case "12":
                ShowPanel(Panel.Pane12);
                break;
            case "13":
                ShowPanel(Panel.Pane13);
                break;
            case "20":
                ShowPanel(Panel.Pane20);
                break;
            case "21":
                ShowPanel(Panel.Pane21);
                break;
            case "22":
                ShowPanel(Panel.Pane22);
                break;
            case "23":
                ShowPanel(Panel.Pane23);
                break;
            default:
                ShowPanel(Panel.Pane00);
                break;
        }
        
    }

    /// <summary>
    /// The screen switches first, then the solved flag for the current stage is written.
    /// </summary>
    public void GotoClear1()
    {
        ShowPanel(Panel.PaneClear1);
        Seikai_Set_Global_flag();
    }
    public void GotoClear2()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        ShowPanel(Panel.PaneClear2);
    }
    public void PushStageSelect()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        SceneManager.LoadScene("scSelect");

    }
    /// <summary>
    /// Reads the stage number that cSelect stored when the stage was picked; PlayerPrefs.GetInt
    /// returns 0 if it is absent. Example: stage 3 writes CONS_SEIKAI_FLAG3 = 1, which cSelect
    /// reads to tint that button and unlock the next stage.
    /// </summary>
    private void Seikai_Set_Global_flag()
    {
        //player bまけのグローバルセットの数値
        int intStageNum;
        intStageNum = PlayerPrefs.GetInt(NOW_STAGE_NUMBER);
        PlayerPrefs.SetInt(CONS_SEIKAI_FLAG + intStageNum, 1);
    }

    public void ClearSyori()
    {
        // Runs as a coroutine, so the two-second wait spreads across frames instead of stalling
        // one.
        StartCoroutine(OnePointWait());
    }

    IEnumerator OnePointWait()
    {
        //記事音
        AudioManager.instance.PlaySE(AudioManager.SE.Hakken);
        //未クリック可能に
        imageNoClick.gameObject.SetActive(true);
        // imageNoClick stays active during this wait. Unity stops the coroutine if this object is
        // disabled or destroyed first, and GotoClear1 then never runs.
        yield return new WaitForSeconds(2);

        Debug.Log("クリアしたよ");
        //未クリックをOFF
        imageNoClick.gameObject.SetActive(false);
        GotoClear1();
    }

    public void Seikai()
    {

    }


}
