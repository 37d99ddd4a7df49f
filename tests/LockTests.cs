/*
 * Drives each lock kind through clicks and looks: opens a room's main lock on Pane10 or its sub
 * lock, checks how a part steps with each click, then tries a wrong answer and the room's right
 * one. A wrong check only sounds the OnButton effect.
 */
using Xunit;

/// <summary>Each lock kind, on the panel of a room that holds it. A clear shows imageNoClick.</summary>
public class LockTests : PlayerTest
{
    /// <summary>
    /// GotToPanel10 is the Pane00 button that Scenes names from its method and the argument "10".
    /// </summary>
    static void OpenMainLock(string scene)
    {
        Begin(scene);
        Click("OnOpNextButton");
        Click("GotToPanel10");
    }

    /// <summary>
    /// After three right-arrow clicks the room's device button is expected on screen, and clicking
    /// it shows the sub lock's parts.
    /// </summary>
    static void OpenSubLock(string scene, string device)
    {
        Begin(scene);
        Click("OnOpNextButton");
        Click("buttonMigi", 3);
        Click(device);
    }

    [Fact]
    public void Gazou_CyclesThreeSprites_AndClearsOnlyOnTheRightMarks()
    {
        OpenMainLock("GM01");
        Assert.Equal("button0 (0, 0) Gazou03", Look("button0"));
        Click("button0");
        Assert.Equal("button0 (0, 0) Gazou01", Look("button0"));
        Click("button0", 2);
        Assert.Equal("button0 (0, 0) Gazou03", Look("button0"));

        // GM01's answer is Gazou01 Gazou02 Gazou01; with sprites cycling 03, 01, 02, button2 still
        // shows Gazou03, so the first check fails.
        Click("button0");
        Click("button1", 2);
        Assert.Equal("SE: one shot OnButton", Click("onCheckButton").Trim());
        Assert.False(OnScreen("imageNoClick"));
        Click("button2");
        Click("onCheckButton");
        Assert.True(OnScreen("imageNoClick"));
    }

    [Fact]
    public void GazouFor4_CyclesFourSprites_AndClearsOnTheRightMarks()
    {
        OpenMainLock("GM05Jun_Gzaou");
        Click("button0");
        Assert.Equal("button0 (0, 0) Gazou04", Look("button0"));
        Click("button0", 3);
        Assert.Equal("button0 (0, 0) Gazou03", Look("button0"));

        // One, two and three clicks from Gazou03 give Gazou04, Gazou01, Gazou02, the GM05 answer.
        Click("button0");
        Click("button1", 2);
        Click("button2", 3);
        Click("onCheckButton");
        Assert.True(OnScreen("imageNoClick"));
    }

    [Fact]
    public void Numer_StepsNineToZero_AndClearsOnTheRightDigits()
    {
        OpenSubLock("GM01", "OnSuujiSouti");
        Click("InNumTextObj0", 9);
        Assert.Equal("InNumTextObj0 (0, 0) \"9\"", Look("InNumTextObj0"));
        Click("InNumTextObj0");
        Assert.Equal("InNumTextObj0 (0, 0) \"0\"", Look("InNumTextObj0"));

        // Answer 3 1 4: the check fails while the third digit is 0; the clear also shows the key
        // on Pane13.
        Click("InNumTextObj0", 3);
        Click("InNumTextObj1");
        Assert.Equal("SE: one shot OnButton", Click("onCheckButton").Trim());
        Click("InNumTextObj2", 4);
        Click("onCheckButton");
        Assert.True(OnScreen("imageNoClick") && OnScreen("ItemKey"));
    }

    [Fact]
    public void OnOff_TogglesGreenAndWhite_AndClearsOnThePatternWithoutACheck()
    {
        OpenSubLock("GM03OnOFf", "OnSayuSouti");
        Click("InImageOnOff0");
        Assert.Equal("InImageOnOff0 (0, 0) green", Look("InImageOnOff0"));
        Click("InImageOnOff0");
        Assert.Equal("InImageOnOff0 (0, 0)", Look("InImageOnOff0"));

        // GM03's sub answer is ON OFF ON ON; with no check button, the fourth switch clears it at
        // once.
        Click("InImageOnOff0");
        Click("InImageOnOff2");
        Assert.False(OnScreen("imageNoClick"));
        Click("InImageOnOff3");
        Assert.True(OnScreen("imageNoClick") && OnScreen("ItemKey"));
    }

    [Fact]
    public void Junban_ResetsItsPromptOnAWrongOrder_AndClearsOnTheRightOne()
    {
        OpenMainLock("GM03OnOFf");
        Assert.Equal("MissText (0, 0) \"正しい順番で押下せよ\"", Look("MissText"));
        // Pressing 2 0 1 3 instead of the answer 2 0 3 1 brings the prompt back and nothing
        // clears.
        Click("PushButton2");
        Assert.Equal("MissText (0, 0) \"\"", Look("MissText"));
        Click("PushButton0");
        Click("PushButton1");
        Click("PushButton3");
        Assert.Equal("MissText (0, 0) \"正しい順番で押下せよ\"", Look("MissText"));
        Assert.False(OnScreen("imageNoClick"));

        Click("PushButton2");
        Click("PushButton0");
        Click("PushButton3");
        Click("PushButton1");
        Assert.True(OnScreen("imageNoClick"));
    }

    [Fact]
    public void Col_CyclesRedToWhiteAndBack_SoundingOnce_AndClearsOnTheRightColours()
    {
        OpenMainLock("GM04Col_Num");
        Assert.Equal("InImageColor0 (0, 0) red", Look("InImageColor0"));
        Assert.Equal("SE: one shot OnButton", Click("InImageColor0").Trim());
        Assert.Equal("InImageColor0 (0, 0) blue", Look("InImageColor0"));
        Click("InImageColor0", 3);
        Assert.Equal("InImageColor0 (0, 0)", Look("InImageColor0"));
        Click("InImageColor0");
        Assert.Equal("InImageColor0 (0, 0) red", Look("InImageColor0"));

        // Red, blue, two more, then white; the final clear shows three clicks reach green, the
        // answer's first colour, while the first check fails with InImageColor2 still red.
        Click("InImageColor0", 3);
        Click("InImageColor1");
        Assert.Equal("SE: one shot OnButton", Click("onCheckButton").Trim());
        Click("InImageColor2", 4);
        Click("onCheckButton");
        Assert.True(OnScreen("imageNoClick"));
    }
}
