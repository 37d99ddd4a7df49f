/*
 * Plays the rooms through the player's command interface. Begin wipes saved data and opens a room
 * as a first launch. Click sends click commands. OnScreen and Look read what is shown. One test
 * walks the first room's panels and close-ups, one plays stage 1 from the select screen to its
 * clear, and a theory checks each room's music, its gate hint and its magic item.
 */
using UnityEngine;
using Xunit;

public class RoomTests : PlayerTest
{
    [Fact]
    public void Navigation_OpeningArrowsCloseUpsAndGotToPanel()
    {
        // Begin passes through scTitle first, so the room opens with fresh first-launch data and
        // stage 0 saved.
        Begin("GM01");
        Assert.True(OnScreen("OnOpNextButton"));
        // Until the opening is dismissed, no arrow or back button shows.
        Assert.False(OnScreen("buttonMigi") || OnScreen("buttonHidari") || OnScreen("buttonModoru"));

        Click("OnOpNextButton");
        Assert.False(OnScreen("OnOpNextButton"));
        // On the leftmost panel only the right arrow shows.
        Assert.True(OnScreen("GotToPanel10") && OnScreen("buttonMigi") && Player.Find("ItemBox") != null);
        Assert.False(OnScreen("buttonHidari"));
        Click("buttonMigi");
        Assert.True(OnScreen("OnHonoo") && OnScreen("buttonHidari"));
        // Three right moves reach the last panel, where the right arrow disappears; the three left
        // moves below lead back.
        Click("buttonMigi", 2);
        Assert.True(OnScreen("OnSuujiSouti"));
        Assert.False(OnScreen("buttonMigi"));

        // Clicking a device opens its close-up, and the back button returns to the panel it came
        // from.
        Click("OnSuujiSouti");
        Assert.True(OnScreen("InNumTextObj0") && OnScreen("buttonModoru"));
        Click("buttonModoru");
        Assert.True(OnScreen("OnSuujiSouti"));
        Click("buttonHidari", 3);
        Assert.True(OnScreen("GotToPanel10"));

        Click("GotToPanel10");
        Assert.True(OnScreen("button0") && OnScreen("buttonModoru"));
        // The item box is hidden in this close-up.
        Assert.Null(Player.Find("ItemBox"));
        Click("buttonModoru");
        Assert.True(OnScreen("GotToPanel10"));
    }

    [Fact]
    public void ARoomPlayedThrough_FromSelectToClear()
    {
        // Clearing stage 0 and reloading scSelect unlocks stage 1, which is the room played here.
        Begin("scSelect");
        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG0", 1);
        Load("scSelect");
        Click("buttonStage1");
        Click("OnOpNextButton");
        Click("buttonMigi", 2);
        Click("OnTakaraBako");
        // Without the key, the chest only prints a message and stays closed.
        Assert.Equal("message (0, 0) \"鍵があれば・・・\"", Look("message"));
        Assert.True(OnScreen("OnTakaraBako"));

        Click("buttonMigi");
        Assert.Equal("MessageSabu (0, 0) \"BLUE YELLOW GREEN\"", Look("MessageSabu"));
        Click("OnInputSoutiSecound");
        // Clicked one, two and three times to give the right answer for the hint shown above.
        Click("InImageColor0");
        Click("InImageColor1", 2);
        Click("InImageColor2", 3);
        Click("onCheckButton");
        // A right answer shows the key, and imageNoClick blocks clicks until it is removed.
        Assert.True(OnScreen("ItemKey") && OnScreen("imageNoClick"));
        Assert.False(OnScreen("InImageColor0"));
        Assert.Contains("can't be clicked", Click("buttonModoru"));
        // After two seconds the blocker and the hint text are gone.
        Run("wait 2");
        Assert.False(OnScreen("imageNoClick") || OnScreen("MessageSabu"));
        Assert.True(OnScreen("OnInputSoutiSecound"));

        Click("OnInputSoutiSecound");
        Click("ItemKey");
        Assert.Equal("message (0, 0) \"古い鍵を手に入れた\"", Look("message"));
        Assert.True(OnScreen("boxes0"));
        Click("buttonModoru");
        Click("buttonHidari");
        Click("OnTakaraBako");
        // With the key, opening the chest yields the next magic and a second item slot.
        Click("UekaraMahou");
        Assert.True(OnScreen("boxes1"));
        Click("buttonModoru");
        Click("buttonHidari");
        Click("OnButtonSAY");
        Assert.Equal("Answer (0, 0) \"Gazou02 Gazou02 Gazou01\"", Look("Answer"));

        Click("buttonModoru");
        Click("buttonHidari");
        Click("GotToPanel10");
        // Clicked two, two and one times to match the answer Gazou02 Gazou02 Gazou01 shown above.
        Click("button0", 2);
        Click("button1", 2);
        Click("button2");
        Click("onCheckButton");
        // The clear is written at the two-second mark: at 1.9 s the blocker is still up and the
        // flag is 0, and after 0.1 s more both have changed.
        Run("wait 1.9");
        Assert.True(OnScreen("imageNoClick"));
        Assert.Equal(0, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG1"));
        Run("wait 0.1");
        Assert.False(OnScreen("imageNoClick"));
        Assert.Equal(1, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG1"));
        Click("GotoClear2");
        Assert.Contains("scene scSelect", Click("PushStageSelect"));
        // Back on the select screen, stage 1 shows as cleared and stage 2 is unlocked.
        Assert.Equal("buttonStage1 (0, 0) cyan", Look("buttonStage1"));
        Assert.Equal("buttonStage2 (0, 0)", Look("buttonStage2"));
    }

    [Theory]
    [InlineData("GM01", "OnHonoo", "魔力を満たせば、見えないものが見えるだろう", "HonouMahou", "赤い魔法の素", "Kanashii", "BGMZenmetu:Zenmetu BGMKanashii:Kanashii")]
    [InlineData("GM02ABC_Col", "OnButtonSAY", "真上から見られる方法があるかもしれない", "UekaraMahou", "空の魔法の素", null, "ImoutoBGM:Zenmetu")]
    [InlineData("GM03OnOFf", "On9In", "風を感じる…魔力があれば、変化がおきそうだ", "MidoriMahou", "風の魔法の素", "Zenmetu", "")]
    [InlineData("GM04Col_Num", "OnFireYellow", "弱々しく光っている。魔力があれば、何かを照らすかもしれない", "KiiroMahou", "淡く光る魔法の素", null, "")]
    [InlineData("GM05Jun_Gzaou", "OnFireBlack", "魔力があれば、何か変わるかもしれない", "BlackMahou", "黒い魔法の素", "Kakkoii", "")]
    [InlineData("GM06Num_ABC", "OnWhiteBlack", "魔力があれば、何か変わるかもしれない", "WhiteMahou", "白い魔法の素", "Kakkoii", "BGMOnnakishiHert:Sabishii")]
    [InlineData("GM07Col_OnOff", "OnGrayHonou", "魔力があれば、何か変わるかもしれない", "GrayMahou", "灰色の魔法の素", "Zenmetu", "BGMMajyotoujyou:Kakkoii")]
    public void EachRoom_ItsBgm_GateHint_AndMagic(string scene, string gate, string hint, string magic, string magicName, string bgm, string bgmButtons)
    {
        string printed = Begin(scene);
        // A null bgm means loading the room starts no music.
        if (bgm == null) Assert.DoesNotContain("BGM: play", printed);
        else Assert.Contains("BGM: play " + bgm, printed);
        Click("OnOpNextButton");
        // Each "button:track" pair, such as "BGMZenmetu:Zenmetu", clicks BGMZenmetu and expects
        // "BGM: play Zenmetu"; an empty string gives no pairs.
        foreach (string button in bgmButtons.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            Assert.Contains("BGM: play " + button.Split(':')[1], Click(button.Split(':')[0]));

        Click("buttonMigi");
        Click(gate);
        Assert.Equal("message (0, 0) \"" + hint + "\"", Look("message"));
        Assert.True(OnScreen(gate));

        // Jumps straight to Pane12, where the magic item lies, without walking there.
        cCom.instance.ShowPanel(cCom.Panel.Pane12);
        Click(magic);
        Assert.Equal("message (0, 0) \"" + magicName + "を手に入れた\"", Look("message"));
        Click("buttonModoru");
        Click("buttonHidari");
        // With the magic in hand, the same gate now reveals the answer.
        Click(gate);
        Assert.True(OnScreen("Answer"));
    }
}
