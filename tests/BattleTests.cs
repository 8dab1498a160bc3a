/*
 * Drives one game scene through Play, whose Handle takes a text command such as "down 10 3", "wait
 * 0.2" or "hit 500" and returns a status line that the assertions search. xUnit builds a new class
 * instance per test, so each test gets a fresh Play from the field initializer, and Player reads
 * the scene's player through it on each access. Several tests write the player's panels directly
 * before issuing commands, so the order of those writes and the commands matters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
    readonly Play _play = new Play();
    ItemPlayer Player { get { return _play.Scene.Player; } }

    [Fact]
    public void ThePlayerFiresBlocksIsHitAndDies()
    {
        Assert.Equal(GameState.GAME, SceneGame.gameState);
        // 320 is the x of the first health-bar mark for a 2500-point maximum;
        // HealthBarMarksEverySplitAmountButNotAtTheEnd pins the same spacing for other maxima.
        Assert.Equal(320, Player.Panel_HealthBar.arrayLines[0].anchoredPosition.x, 3);
        Assert.Contains("health=2500/2500 mana=3500/3500 bullets=0", _play.Handle("wait 0.1"));

        // One press fires a bullet in the same step and costs mana: 3500 falls to 3203.
        Assert.Contains("hand=SHOOTING health=2500/2500 mana=3203/3500 bullets=1", _play.Handle("down 10 3"));
        ItemBullet bullet = Player._itemSpell.GetComponentInChildren<ItemBullet>();
        Vector3 from = bullet.transform.position;
        _play.Handle("wait 0.2");
        // After 0.2 s the bullet is more than 5 units to the right of where it spawned and higher.
        Assert.True(from.x + 5 < bullet.transform.position.x && from.y < bullet.transform.position.y);
        Assert.Contains("hand=TARGETING", _play.Handle("wait 1.3"));
        _play.Handle("up");
        // Holding 1.5 s, releasing and waiting 2 s leaves mana at 1581.
        Assert.Contains("mana=1581/3500", _play.Handle("wait 2"));

        // The shield takes this hit: health stays 2500 and mana falls by 875, from 1581 to 706,
        // the same cost the shield test pins with hits of 100.
        Assert.Contains("health=2500/2500 mana=706/3500", _play.Handle("hit 500"));
        Assert.Contains("shield=ACTIVE", _play.Handle("wait 0.2"));
        // With 706 mana, less than the 875 the shield needs, the whole 1000 goes to health: 2500 -
        // 1000 = 1500.
        Assert.Contains("health=1500/2500", _play.Handle("hit 1000"));
        // A lethal hit only starts DYING; 1.3 s later the game is over and the player object is
        // inactive.
        Assert.Contains("game=GAME char=DYING", _play.Handle("hit 5000"));
        Assert.Contains("game=GAME_OVER char=DEAD", _play.Handle("wait 1.3"));
        Assert.False(Player.gameObject.activeSelf);
    }

    [Fact]
    public void StatsScaleWithTheLevelsOfHeroWandAndSpell()
    {
        ItemPlayer Player = new Play(Chars.snape, Wands.snape, Spells.s10).Scene.Player;

        // Each stat is its base times a level factor: health and mana maxima 2.45 (2000 becomes
        // 4900), mana regen 2.64, spell mana 2.35, and hit power 2.35 times a further 1.8, so 63
        // gives 266.49; the last argument is the decimal places compared.
        Assert.Equal(2000 * 2.45f, Player.PlayerHealthMax, 2);
        Assert.Equal(2800 * 2.45f, Player.PlayerManaMax, 2);
        Assert.Equal(600 * 2.64f, Player.ManaRegenPercent, 2);
        Assert.Equal(0.25f, Player.ManaShieldPercent);
        Assert.Equal(280 * 2.35f, Player.ManaSpell, 2);
        Assert.Equal(63 * 2.35f * 1.8f, Player.HitPowerMin, 2);
        Assert.Equal(77 * 2.35f * 1.8f, Player.HitPowerMax, 2);
    }

    [Fact]
    public void TheShieldGoesFirstWhileManaCoversItsCost()
    {
        Player.Panel_PlayerMana.manaValue = 875;
        // Exactly 875 mana pays for the shield: a hit of 100 leaves health whole and mana at 0,
        // makes the shield icon opaque and plays one shield sound.
        Assert.Contains("health=2500/2500 mana=0/3500", _play.Handle("hit 100"));
        Assert.Equal(1, Player.Panel_PlayerMana.IMG_Shield.color.a);
        Assert.Equal("Sounds/fx_shielddefended", _play.Scene.Root.GetComponentInChildren<ManagerSounds>().Source_Effect2.played.Single());

        // At 0.1 below the cost the shield does not trigger and health takes the 100.
        Player.Panel_PlayerMana.manaValue = 874.9f;
        Assert.Contains("health=2400/2500", _play.Handle("hit 100"));
        // Health at exactly 0 still leaves the character IDLE; the next hit of 1, taking it below
        // 0, starts DYING.
        Assert.Contains("char=IDLE hand=TOUCH_UP health=0/2500", _play.Handle("hit 2400"));
        Assert.Contains("char=DYING", _play.Handle("hit 1"));
    }

    [Fact]
    public void ALethalHitDoesNotKillInTutorial()
    {
        // With mana 0 the shield cannot absorb, so 9999 would be lethal; in tutorial mode health
        // stays full and the enemy bullet remains ACTIVE.
        Player.Panel_PlayerMana.manaValue = 0;
        _play.Handle("tutorial on");
        Assert.Contains("char=IDLE hand=TOUCH_UP health=2500/2500", _play.Handle("hit 9999"));
        Assert.Equal(BulletState.ACTIVE, _play.Scene.EnemyBullet.state);

        // After ready the same hit kills.
        _play.Handle("ready");
        Assert.Contains("char=DYING", _play.Handle("hit 9999"));
    }

    [Fact]
    public void BoostsChangeRegenAndFrostAtOnceAndAtActivate()
    {
        // SHIELD alone sets health regen 0.03 and shows the HP boost icon; with POWERSHOT and
        // BIGWAND also on, mana regen is 0.05 and frost is on, which the next bullet carries; with
        // only POWERSHOT left, mana regen is still 0.05 and frost is off.
        Assert.Contains("healthRegen=0.03 manaRegen=0 frost=False", _play.Handle("boost SHIELD on"));
        Assert.True(Player.Panel_HealthBar.GO_Icon_HP_Boost.activeSelf);
        Assert.Contains("healthRegen=0.03 manaRegen=0.05 frost=True", _play.Handle("boost POWERSHOT on") + _play.Handle("boost BIGWAND on"));
        _play.Handle("down 10 3");
        Assert.True(Player._itemSpell.GetComponentInChildren<ItemBullet>().hasFrost);
        Assert.Contains("healthRegen=0 manaRegen=0.05 frost=False", _play.Handle("boost SHIELD off") + _play.Handle("boost BIGWAND off"));

        // Activate reapplies the boost rates: mana's fill rate goes from the forced 0 back to
        // POWERSHOT's 0.05, and health's stays 0 with SHIELD off.
        Player.Panel_PlayerMana.SetFillRate(0);
        Player.Activate(new Vector3(-1000, 0, 0));
        Assert.Equal(0.05f, Player.Panel_PlayerMana.fillRate);
        Assert.Equal(0, Player.Panel_HealthBar.fillRate);
    }

    [Fact]
    public void HealthRegeneratesAtItsRateUpToTheMaximum()
    {
        Player.Panel_PlayerMana.manaValue = 0;
        _play.Handle("hit 1000");
        _play.Handle("boost SHIELD on");
        // Regen 0.03 of the 2500 maximum is 75 per second, so 2 s lift 1500 to 1650; 20 more
        // seconds would pass 2500, but health stops at the maximum.
        Assert.Contains("health=1650/2500", _play.Handle("wait 2"));
        Assert.Contains("health=2500/2500", _play.Handle("wait 20"));
    }

    [Fact]
    public void HealthBarMarksEverySplitAmountButNotAtTheEnd()
    {
        PanelPlayerHealth health = Player.Panel_HealthBar;
        // With a 4100 maximum the active marks are 195.12 and 390.24; with 4000 the only active
        // mark is at 200.
        health.FillHealth(4100, 0);
        health.CreateLines();
        Assert.Equal(new[] { 195.12f, 390.24f }, health.arrayLines.Where(line => line.gameObject.activeSelf).Select(line => (float)System.Math.Round(line.anchoredPosition.x, 2)));
        health.CreateLines();
        // A second CreateLines reuses the existing lines instead of adding two more.
        Assert.Equal(2, health.arrayLines.Count);

        health.FillHealth(4000, 0);
        health.CreateLines();
        Assert.Equal(new[] { 200f }, health.arrayLines.Where(line => line.gameObject.activeSelf).Select(line => line.anchoredPosition.x));
    }

    [Fact]
    public void OneShotPerTouchInThatMode()
    {
        // In this mode one press gives one bullet: holding 0.3 s adds none, and only a new press
        // fires the second.
        ManagerParams.CyroviaVersion = true;
        Assert.Contains("mana=3214/3500 bullets=1", _play.Handle("down 10 3"));
        Assert.Contains("bullets=1", _play.Handle("wait 0.3"));
        _play.Handle("up");
        Assert.Contains("bullets=2", _play.Handle("down 10 3"));
    }

    [Fact]
    public void AimStaysInsideTheAmplitudeAndTurnsBackAtEachEnd()
    {
        // Aim is clamped to 55..125: below the range the direction becomes 1, above it -1. A 1 s
        // sweep from 125 ends with direction 1 between 70 and 90, so it turned back at the low
        // end.
        Assert.Contains("aim=55 direction=1", _play.Handle("aim 10"));
        Assert.Contains("aim=125 direction=-1", _play.Handle("aim 170"));
        Assert.Contains("direction=1", _play.Handle("sweep 1"));
        Assert.InRange(Player.aimAngle, 70, 90);
    }

    [Fact]
    public void BulletsOffScreenGoBackToThePool()
    {
        _play.Handle("down 10 3");
        _play.Handle("wait 0.2");
        // Holding 0.2 s gives 3 bullets; a second later all are off screen and back in the pool,
        // so none count. Firing again draws from the pool, and with 4 bullets active the spell's
        // transform holds 5 children.
        Assert.Contains("bullets=3", _play.Handle("up"));
        Assert.Contains("bullets=0", _play.Handle("wait 1"));

        _play.Handle("down 10 3");
        Assert.Contains("bullets=4", _play.Handle("wait 0.3"));
        Assert.Equal(5, Player._itemSpell.transform.childCount);
    }

    [Fact]
    public void ScrollMovesForwardAndTheHandIsReadyAgain()
    {
        _play.Handle("down 10 3");
        // Scrolling 7.5 moves the player's x to 1.5 and brings the hand from SHOOTING back to
        // TARGETING with no release issued.
        Assert.Contains("char=IDLE hand=TARGETING health=2500/2500 mana=3203/3500 bullets=1 shield=PASSIVE x=1.5", _play.Handle("scroll 7.5"));
    }
}
