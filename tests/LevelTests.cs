/*
 * Checks the level progress bar, the level-up pop-up and the new-items pop-up through Play's text
 * commands and the status lines they return. Chest positions are their share of the line: the
 * player point is at 255 for progress 0.3, so the line is 850 long, and level 1's chest at 382.5
 * is 0.45 of it, the progress at which its state reaches 2. Two tests mark chests taken in
 * ManagerGame's level data before loading the level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    readonly Play _play = new Play();
    PanelLevel Bar { get { return _play.Scene.LevelPanel; } }

    [Fact]
    public void TheLevelBarTellsWhenItsChestComesAndIsReached()
    {
        // Level 1 has one opaque SILVER chest at 382.5, and the marker shows the current player.
        Assert.StartsWith("level 1>2 chests=[SILVER@382.5:1] line=RGBA(1, 1, 1, 1) player=current", _play.Handle("level 1"));
        // The chest state counts up from -1 to 2 as progress reaches the chest; index stays 0
        // until nextchest moves it past the only chest to -1, after which chest stays -1.
        Assert.Equal("chest=-1 index=0", _play.Handle("progress 0.1"));
        Assert.Equal("chest=0 index=0", _play.Handle("progress 0.2"));
        Assert.Equal("chest=1 index=0", _play.Handle("progress 0.3"));
        Assert.Equal(255, Bar.PlayerPoint.anchoredPosition.x, 3);
        Assert.Equal(0.3f, Bar.LineProgress.fillAmount);
        Assert.Equal("chest=2 index=0", _play.Handle("progress 0.45"));
        Assert.StartsWith("index=-1", _play.Handle("nextchest"));
        Assert.Equal("chest=-1 index=-1", _play.Handle("progress 0.5"));
        // The passed chest fades to 0.65 alpha over the next 0.3 s.
        Assert.Contains("chests=[SILVER@382.5:0.65]", _play.Handle("wait 0.3"));
    }

    [Fact]
    public void TakenChestsAreSkippedSilently()
    {
        // Level 8's first chest, at 0.75, is taken: reaching it moves index to 1 with no chest
        // state, and the GOLD chest at 0.9 then goes to 0, 1 and 2 at 0.8, 0.85 and 0.9.
        ManagerGame.Instance.arrayLevels[7].ArrayDataChest[0].ChestTaken = true;
        _play.Handle("level 8");
        Assert.Equal("chest=-1 index=0", _play.Handle("progress 0.7"));
        Assert.Equal("chest=-1 index=1", _play.Handle("progress 0.75"));
        Assert.Equal("chest=0 index=1", _play.Handle("progress 0.8"));
        Assert.Equal("chest=1 index=1", _play.Handle("progress 0.85"));
        Assert.Equal("chest=2 index=1", _play.Handle("progress 0.9"));
        _play.Handle("nextchest");
        Assert.Equal("chest=-1 index=-1", _play.Handle("progress 1"));
    }

    [Fact]
    public void ChestsSitAtTheirShareOfTheLineAndTakenOnesAreFaded()
    {
        // The taken chest is drawn at 0.65 alpha; 552.5 and 765 are 0.65 and 0.9 of the 850 line.
        // Level 1 loaded afterwards shows its chest opaque, so the fading does not carry over.
        ManagerGame.Instance.arrayLevels[13].ArrayDataChest[0].ChestTaken = true;
        Assert.StartsWith("level 14>15 chests=[SILVER@552.5:0.65 PURPLE@765:1]", _play.Handle("level 14"));
        Assert.StartsWith("level 1>2 chests=[SILVER@382.5:1] ", _play.Handle("level 1"));
    }

    [Fact]
    public void TheMarkerShowsTheDefeatAndTheBarMovesUpAtTheFinish()
    {
        _play.Handle("level 3");
        // The icon is made half transparent first, to show that a loss turns it red but keeps its
        // alpha; 0.8 s after the loss it is white and opaque again.
        Bar.PlayerKilled.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
        _play.Handle("lost");
        Assert.Contains("player=killed icon=RGBA(1, 0, 0, 1)", _play.Handle("wait 0.2"));
        Assert.Equal(new Color(1, 0, 0, 0.5f), Bar.PlayerKilled.GetComponent<Image>().color);
        Assert.Contains("icon=RGBA(1, 1, 1, 1) panel=1@0", _play.Handle("wait 0.6"));

        // finish leaves the panel at 0 at once; 0.8 s later it is at 320.
        Assert.Contains("panel=1@0", _play.Handle("finish"));
        Assert.Contains("player=killed icon=RGBA(1, 1, 1, 1) panel=1@320", _play.Handle("wait 0.8"));

        // Finishing again and loading a new level resets the marker to current and the panel to 0.
        _play.Handle("finish");
        _play.Handle("wait 0.1");
        _play.Handle("level 3");
        Assert.Contains("player=current icon=RGBA(1, 1, 1, 1) panel=1@0", _play.Handle("wait 0.8"));
    }

    [Fact]
    public void LevelUpTurnsTheLineOrangeAndThePopUpHidesAfterThreeAndAHalfSeconds()
    {
        // Level-up turns the line orange at once and back to white within 0.7 s; the pop-up is
        // still shown at 3.4 s and hidden at 3.6 s.
        string status = _play.Handle("levelup 9");
        Assert.Contains("level 9>10 chests=[GOLD@765:1] line=RGBA(1, 0.682, 0, 1)", status);
        Assert.EndsWith("| levelup 9 LevelUp_Show shown=True", status);
        Assert.Contains("line=RGBA(1, 1, 1, 1)", _play.Handle("wait 0.7"));
        Assert.EndsWith("LevelUp_Show shown=True", _play.Handle("wait 2.7"));
        Assert.EndsWith("LevelUp_Hide shown=False", _play.Handle("wait 0.2"));
    }

    [Fact]
    public void ThePopUpStaysUntilItsAnimatorReachesTheHideState()
    {
        Animator animator = _play.Scene.LevelUpPanel.animatorPanelLevelUp;
        // With no Hide entry in the animator's trigger map the trigger changes no state, so after
        // 4 s the pop-up still shows; it hides once the state is set to LevelUp_Hide by hand.
        animator.controller.Remove("Hide");
        _play.Handle("levelup 2");
        Assert.EndsWith("LevelUp_Show shown=True", _play.Handle("wait 4"));

        animator.state = "LevelUp_Hide";
        Assert.EndsWith("LevelUp_Hide shown=False", _play.Handle("wait 0.1"));
    }

    [Fact]
    public void TheNewItemsPopUpCountsTheItemsOfThePlayersLevel()
    {
        // At player level 1 five items are new; close and show both play ScaleOut, and only show
        // loads the Menu scene.
        Assert.Equal("newitems level=1 \"5 NEW ITEMS ARE AVAILABLE\" notification=5 animator=Open scene=none", _play.Handle("show newitems"));
        Assert.EndsWith("animator=ScaleOut scene=none", _play.Handle("click newitems close"));
        _play.Handle("show newitems");
        Assert.EndsWith("animator=ScaleOut scene=Menu", _play.Handle("click newitems show"));
    }

    [Fact]
    public void NewItemsAreTheClosedOnesOfExactlyThePlayersLevel()
    {
        // Level 6 has 4 new items and shows the notification; at level 21 there are none and the
        // notification is hidden.
        _play.Handle("playerlevel 6");
        Assert.StartsWith("newitems level=6 \"4 NEW ITEMS ARE AVAILABLE\" notification=4", _play.Handle("show newitems"));
        Assert.True(_play.Scene.NewItemsNotification.gameObject.activeSelf);

        _play.Handle("playerlevel 21");
        Assert.StartsWith("newitems level=21 \"0 NEW ITEMS ARE AVAILABLE\"", _play.Handle("show newitems"));
        Assert.False(_play.Scene.NewItemsNotification.gameObject.activeSelf);
    }
}
