/*
 * Plays each ending scene twice, once per choice, checking from the printed output which BGM plays
 * or stops, which clear button comes on screen and the saved CONS_SEIKAI_FLAG value.
 */
using UnityEngine;
using Xunit;

public class EndingTests : PlayerTest
{
    [Fact]
    public void Ep01_KeepsItsBgmThroughTheClear_AndEndsOnSelect()
    {
        Assert.Contains("BGM: play Zenmetu", Begin("GM08Ep01", 7));
        Click("OnOpNextButton");
        string printed = Click("OnNextEp1_1");
        Assert.DoesNotContain("BGM:", printed);
        Assert.True(OnScreen("GotoClear2"));
        Assert.Equal(1, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG7"));
        Click("GotoClear2");
        Assert.Contains("scene scSelect", Click("PushStageSelect"));

        // The second pass expects OnNextEp1_2 to bring PushStageSelect on screen without
        // GotoClear2 and to leave the flag at 0.
        Begin("GM08Ep01", 7);
        Click("OnOpNextButton");
        Click("OnNextEp1_2");
        Assert.True(OnScreen("PushStageSelect"));
        Assert.Equal(0, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG7"));
    }

    [Fact]
    public void Ep02_StopsItsBgmBeforeTheClear_OrPlaysSabishiiAndMovesTheSnow()
    {
        Assert.Contains("BGM: play Kakkoii", Begin("GM09Ep02", 8));
        Click("OnOpNextButton");
        Assert.Contains("BGM: stop", Click("OnNextEp1_1"));
        Assert.True(OnScreen("GotoClear2"));
        Assert.Equal(1, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG8"));

        Begin("GM09Ep02", 8);
        Click("OnOpNextButton");
        Assert.Contains("BGM: play Sabishii", Click("OnNextEp1_2"));
        Assert.Equal("imageYuki (-300, 100)", Look("imageYuki"));
        // imageYuki tweens from (-300, 100) to EndPos at (300, -100); one second in it is a third
        // of the way, (-100, 33.3) rounded, so the move takes three seconds and then holds there.
        Run("wait 1");
        Assert.Equal("imageYuki (-100, 33)", Look("imageYuki"));
        Run("wait 2");
        Assert.Equal("imageYuki (300, -100)", Look("imageYuki"));
        Run("wait 2");
        Assert.Equal("imageYuki (300, -100)", Look("imageYuki"));
        Assert.Contains("scene scSelect", Click("PushStageSelect"));
    }
}
