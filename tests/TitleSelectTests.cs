/*
 * Tests the title and select scenes through the player: what the first launch writes, which stages
 * are locked or shown as cleared, the thank-you screen after all nine stages, how choosing a stage
 * saves and opens it, how going back to the title wipes progress, and that one audio manager stays
 * across scene changes.
 */
using UnityEngine;
using Xunit;

public class TitleSelectTests : PlayerTest
{
    [Fact]
    public void Title_ShowsTheTrialNotice_WritesTheFlagsOnFirstLaunchOnly_AndStartsSelect()
    {
        // Deleting all saved data makes the next load a first launch.
        PlayerPrefs.DeleteAll();
        Assert.Contains("BGM: play YukinoMura", Load("scTitle"));
        Assert.Equal("TextTaiOnly (0, 0) \"体験版\"", Look("TextTaiOnly"));
        Assert.Equal("1", PlayerPrefs.GetString(cCom.CONS_TAIKENBAN));
        // The default of 100 means a result of 0 proves the key was written and not just missing.
        Assert.Equal(0, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG9", 100));
        Assert.Equal(0, PlayerPrefs.GetInt("CONS_SEIKAI_FROM9", 100));

        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG0", 1);
        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG5", 1);
        // Loading the title again keeps the flags already saved.
        Load("scTitle");
        Assert.Equal(1, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG5"));
        Assert.Contains("scene scSelect", Click("PushStartButton"));
    }

    [Fact]
    public void Select_OpensAStageOnceTheOneBeforeIsCleared_KeepsTheTrialLock_AndShowsClearedInCyan()
    {
        Begin("scSelect");
        Assert.Equal("buttonStage0 (0, 0)", Look("buttonStage0"));
        Assert.Equal("buttonStage1 (0, 0) locked", Look("buttonStage1"));
        // A locked stage only prints that it is locked.
        Assert.Equal("buttonStage1 is locked", Click("buttonStage1").Trim());

        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG0", 1);
        // FLAG2 turns stage 2 cyan, but it stays locked because stage 1 is not cleared.
        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG2", 1);
        Load("scSelect");
        Assert.Equal("buttonStage0 (0, 0) cyan", Look("buttonStage0"));
        Assert.Equal("buttonStage1 (0, 0)", Look("buttonStage1"));
        Assert.Equal("buttonStage2 (0, 0) cyan locked", Look("buttonStage2"));
        // Stage 2 is cleared, but the trial keeps stage 3 locked.
        Assert.Equal("buttonStage3 (0, 0) locked", Look("buttonStage3"));
    }

    [Fact]
    public void Select_WithStages0To8Cleared_ShowsTheThankYouButton_AndItLeadsThereAndBack()
    {
        Assert.Contains("BGM: play YukinoMura", Begin("scSelect"));
        Assert.False(OnScreen("buttonArigatou") || OnScreen("ImageImouto"));

        // Flags 0 to 7 are not enough.
        for (int i = 0; i < 8; i++) PlayerPrefs.SetInt(cCom.CONS_SEIKAI_FLAG + i, 1);
        Load("scSelect");
        Assert.False(OnScreen("buttonArigatou"));

        // The ninth flag shows the thank-you button and changes the music.
        PlayerPrefs.SetInt(cCom.CONS_SEIKAI_FLAG + 8, 1);
        Assert.Contains("BGM: play Sabishii", Load("scSelect"));
        Assert.True(OnScreen("buttonArigatou") && OnScreen("ImageImouto"));
        Assert.Contains("scene scArigatou", Click("buttonArigatou"));
        Assert.Contains("scene scSelect", Click("PushSelectButton"));
    }

    [Fact]
    public void Select_AStageButtonSavesTheStage_AndOpensItsScene()
    {
        Begin("scSelect");
        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG0", 1);
        Load("scSelect");
        Assert.Contains("scene GM02ABC_Col", Click("buttonStage1"));
        // Both the stage number and its scene name are saved.
        Assert.Equal(1, PlayerPrefs.GetInt(cCom.NOW_STAGE_NUMBER));
        Assert.Equal("GM02ABC_Col", PlayerPrefs.GetString(cCom.NOW_STAGE_NAME));
    }

    [Fact]
    public void Select_PushToTitleWipesAllProgress()
    {
        Begin("scSelect", 3);
        PlayerPrefs.SetInt("CONS_SEIKAI_FLAG0", 1);
        Assert.Contains("scene scTitle", Click("PushToTitle"));
        // The default 100 coming back shows that the key was deleted.
        Assert.Equal(100, PlayerPrefs.GetInt(cCom.NOW_STAGE_NUMBER, 100));
        Assert.Equal(0, PlayerPrefs.GetInt("CONS_SEIKAI_FLAG0"));
    }

    [Fact]
    public void Audio_OneManagerIsKeptAcrossScenes()
    {
        Begin("scTitle");
        AudioManager first = AudioManager.instance;
        Click("PushStartButton");
        Assert.Contains("BGM: play Kanashii", Click("buttonStage0"));
        Assert.Same(first, AudioManager.instance);
        // Only one object in the scene is named AudioManager.
        Assert.Single(GameObject.all, o => o.name == "AudioManager");
        Assert.Contains("SE: one shot OnButton", Click("OnOpNextButton"));
    }
}
