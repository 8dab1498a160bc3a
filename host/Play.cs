// The stand-in host's player: runs frames of the battle scene and feeds it the events of the
// play command, one a line; after each it tells what the event changed.
using System;
using System.Globalization;
using UnityEngine;

public class Play
{
    public const float FrameTime = 1 / 60f;
    public readonly GameScene Scene;

    public Play(Chars charID = Chars.dumbledore, Wands wandID = Wands.ron, Spells spellID = Spells.s04)
    {
        Scene = new GameScene(charID, wandID, spellID);
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Frames for the given seconds at 60 a second; eachFrame runs after every frame.
    /// </summary>
    public static void Frames(float seconds, Action eachFrame = null)
    {
        for (int i = (int)Math.Round(seconds * 60); 0 < i; i--)
        {
            Engine.Frame(FrameTime);
            eachFrame?.Invoke();
        }
    }

    /// <summary>
    /// Plays one event; null for a blank line or a comment.
    /// </summary>
    public string Handle(string line)
    {
        string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return null;
        }
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        bool On() => words[words.Length - 1] == "on";
        ItemPlayer player = Scene.Player;
        switch (words[0])
        {
            case "wait":
                Frames(Number(1));
                return Battle();
            case "down":
                Input.mousePosition = new Vector3(Number(1), Number(2), 0);
                Input.SetMouseButton(true);
                Engine.Frame(FrameTime);
                return Battle();
            case "up":
                Input.SetMouseButton(false);
                Engine.Frame(FrameTime);
                return Battle();
            case "hit":
                // The physics' part: an enemy bullet of that power reaches the player.
                Scene.EnemyBullet.Activate(180, Number(1), player.transform.position, Spells.s09, 20, false);
                player.Hit(BulletHit.Body, Scene.EnemyBullet);
                return Battle();
            case "scroll":
                player.ScrollBy(Number(1));
                for (int i = 0; i < 3600 && player.charState == CharState.SCROLL; i++)
                {
                    Engine.Frame(FrameTime);
                }
                return Battle() + $" x={player.transform.position.x:0.##}";
            case "boost":
                ManagerGame.Instance.Player.SetBoostState(Enum.Parse<Boosts>(words[1]), On() ? BoostState.ACTIVE : BoostState.PASSIVE);
                return Battle() + $" healthRegen={player.Panel_HealthBar.fillRate} manaRegen={player.Panel_PlayerMana.fillRate} frost={player._itemSpell.hasFrost}";
            case "tutorial":
                player.tutorialMode = On();
                return Battle() + $" tutorial={player.tutorialMode}";
            case "ready":
                player.ReadyFromTutorial();
                return Battle() + $" tutorial={player.tutorialMode}";
            case "aim":
                player.SetAim(Number(1));
                return Battle() + $" aim={player.aimAngle:0.##} direction={player.aimDirection}";
            case "sweep":
                Frames(Number(1), () => player.MoveAim(1));
                return Battle() + $" aim={player.aimAngle:0.##} direction={player.aimDirection}";
            case "online":
            case "offline":
                Application.internetReachability = words[0] == "online" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                return $"reachability={Application.internetReachability}";
            case "ads":
                ManagerAds.Instance.adsOn = On();
                return $"ads={ManagerAds.Instance.adsOn}";
            case "show":
                return Show(words[1]);
            case "click":
                return Click(words[1], words[2]);
        }
        return $"unknown event: {line}";
    }

    /// <summary>
    /// Opens a panel afresh; its animator starts in the controller's entry state.
    /// </summary>
    string Show(string panel)
    {
        Component component = panel == "revive" ? Scene.RevivePanel : Scene.BoostOfferPanel;
        component.gameObject.SetActive(false);
        component.gameObject.SetActive(true);
        component.GetComponent<Animator>().state = "Open";
        return Offer(panel);
    }

    string Click(string panel, string button)
    {
        if (panel == "revive")
        {
            if (button == "buy") Scene.RevivePanel.Trigger_ButtonClick_Buy(); else Scene.RevivePanel.Trigger_ButtonClick_Close();
        }
        else if (button == "buy")
        {
            Scene.BoostOfferPanel.Trigger_ButtonClick_Buy();
        }
        else
        {
            Scene.BoostOfferPanel.Trigger_ButtonClick_Close();
        }
        return Offer(panel);
    }

    /// <summary>
    /// What the offer shows, how the last purchase ended, and the game state.
    /// </summary>
    public string Offer(string panel)
    {
        PanelInAppPurchaseStatus status = Scene.StatusPanel;
        string purchase = status.gameObject.activeSelf ? $"{status.state} \"{status.Text_Message.text}\"" : "none";
        string shown = panel == "revive"
            ? $"coins={Scene.RevivePanel.Text_Coins.text} price={Scene.RevivePanel.Text_Price.text} header={Scene.RevivePanel.Text_Header.text}"
                + $" banner={Scene.RevivePanel.Banner_RemoveAds.activeSelf} x={Scene.RevivePanel.Container_ReviveCoins.anchoredPosition.x}"
            : $"coins={Scene.BoostOfferPanel.Text_Coins.text} price={Scene.BoostOfferPanel.Text_Price.text}";
        Component component = panel == "revive" ? Scene.RevivePanel : Scene.BoostOfferPanel;
        return $"{panel} {shown} animator={component.GetComponent<Animator>().state} purchase={purchase} game={SceneGame.gameState}";
    }

    public int LiveBullets()
    {
        int count = 0;
        Transform spell = Scene.Player._itemSpell.transform;
        for (int i = 0; i < spell.childCount; i++)
        {
            if (spell.GetChild(i).GetComponent<ItemBullet>().state == BulletState.ACTIVE)
            {
                count++;
            }
        }
        return count;
    }

    string Battle()
    {
        ItemPlayer player = Scene.Player;
        return $"game={SceneGame.gameState} char={player.charState} hand={player.handState}"
            + $" health={player.Panel_HealthBar.healthValue:0}/{player.Panel_HealthBar.healthMax:0}"
            + $" mana={player.Panel_PlayerMana.manaValue:0}/{player.Panel_PlayerMana.manaMax:0}"
            + $" bullets={LiveBullets()} shield={player.Item_Shield.shieldState}"
            + (Scene.RevivePanel.gameObject.activeSelf ? " | " + Offer("revive") : string.Empty);
    }
}
