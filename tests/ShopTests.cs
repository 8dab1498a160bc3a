/*
 * Checks shop widgets through Play commands: the pager's dots and marker for heroes, wands, spells
 * and chests, the scroller's travel, and what a stand and a tower report when placed. A pager
 * status lists one state per dot in order, so a dot's place is its item's index.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    readonly Play _play = new Play();

    [Fact]
    public void ThePagerHasADotPerHeroAndColoursThemForThePage()
    {
        // The 17 hero dots stay blank until a page is shown; page 2 colours each by its hero's
        // state and puts the marker at 70.
        Assert.Equal("dots=[blank blank blank blank blank blank blank blank blank blank blank blank blank blank blank blank blank] marker=0", _play.Handle("pager char"));
        Assert.Equal("dots=[Unlockable Unlockable Selected Unlockable Unlocked Locked Locked Locked Locked Locked Locked Locked Locked Locked Locked Locked Locked] marker=70", _play.Handle("page 2"));
    }

    [Fact]
    public void TheChestPagerColoursTheShopsChestAndFollowsItsSelection()
    {
        _play.Handle("pager chest");
        // For chests, Selected follows the shop's chosen chest, not the page: on page 3 the first
        // dot is Selected, after selectchest 4 the fifth, and the marker stays at 100.
        Assert.Equal("dots=[Selected Unlockable Unlockable Unlockable Unlockable Unlockable Unlockable Unlockable Unlockable] marker=100", _play.Handle("page 3"));
        Assert.Equal("dots=[Unlockable Unlockable Unlockable Unlockable Selected Unlockable Unlockable Unlockable Unlockable] marker=100", _play.Handle("selectchest 4"));
    }

    [Fact]
    public void AClosedProductIsLockedOnlyMoreThanTwoLevelsAbove()
    {
        // At player level 2 the fifth wand is Locked; at level 3 it is Unlockable and the sixth is
        // Locked.
        _play.Handle("pager wand");
        _play.Handle("playerlevel 2");
        Assert.StartsWith("dots=[Unlocked Unlockable Unlockable Selected Locked ", _play.Handle("page 3"));
        _play.Handle("playerlevel 3");
        Assert.StartsWith("dots=[Unlocked Unlockable Unlockable Selected Unlockable Locked ", _play.Handle("page 3"));
    }

    [Fact]
    public void TheMarkerStaysOffTheFirstAndLastDots()
    {
        // For the 14 spells the marker is at 40 on the first page and 370 on the last.
        _play.Handle("pager spell");
        Assert.EndsWith("marker=40", _play.Handle("page 0"));
        Assert.EndsWith("marker=370", _play.Handle("page 13"));
    }

    [Fact]
    public void TheScrollerStopsExactlyAtItsDistance()
    {
        // The second run adds its 10 to the 2.5 already travelled and ends exactly at 12.5.
        Assert.Equal("scroller x=2.5 state=0", _play.Handle("scroller 2.5 7"));
        Assert.Equal("scroller x=12.5 state=0", _play.Handle("scroller 10 3"));
    }

    [Fact]
    public void AStandStandsAtItsHeightAboveTheGround()
    {
        // The broom is greyed first so the test can see that placing the stand at (1, 2) turns it
        // white again; the stand reports height 7.
        _play.Scene.Stand.GO_Broom.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
        Assert.Equal("stand at=(1, 2, 0) height=7 broom=RGBA(1, 1, 1, 1)", _play.Handle("stand 1 2"));
    }

    [Fact]
    public void ATowersColumnFillsTheGapDownToTheGround()
    {
        // Placed at (3, 5), the tower reports height 8.5, a column of the same 8.5 and a column
        // bottom at -9.5.
        Assert.Equal("tower at=(3, 5, 0) height=8.5 column=8.5 bottom=-9.5", _play.Handle("tower 3 5"));
    }
}
