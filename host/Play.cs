// The stand-in host's player: runs frames of the battle scene and feeds it the events of the
// play command, one a line; after each it tells what the event changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds one GameScene for the whole run. Each Handle call changes it and returns a one-line
/// summary, and _view remembers which summary "wait" should repeat.
/// </summary>
public class Play
{
    /// <summary>
    /// A fixed step of 1/60 second; every frame run by Play advances the engine by exactly this
    /// much.
    /// </summary>
    public const float FrameTime = 1 / 60f;
    public readonly GameScene Scene;
    /// <summary>
    /// The summary used by the last event, starting as Battle; View replaces it.
    /// </summary>
    Func<string> _view;
    /// <summary>
    /// Stays null until a "pager" event, so "page", "selectchest" and Dots need one first.
    /// </summary>
    ScrollPager _pager;

    public Play(Chars charID = Chars.dumbledore, Wands wandID = Wands.ron, Spells spellID = Spells.s04)
    {
        Scene = new GameScene(charID, wandID, spellID);
        // One frame runs before any event, so the first event sees the scene after that frame.
        Engine.Frame(FrameTime);
        _view = Battle;
    }

    /// <summary>
    /// Frames for the given seconds at 60 a second; eachFrame runs after every frame.
    /// </summary>
    public static void Frames(float seconds, Action eachFrame = null)
    {
        // The seconds are rounded to whole frames: 1.5 gives 90 frames, 0.004 gives none, and a
        // negative value gives none.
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
        // Text after '#' is dropped and repeated spaces are ignored, so "hit  30 # strong" gives
        // ["hit", "30"], and "# note" gives no words.
        string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return null;
        }
        // Numbers are read with the invariant culture, so "0.5" works anywhere; a missing or
        // non-numeric word throws.
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        // Only a last word of "on" counts as on. "off", any other word, or a bare command such as
        // "ads" counts as off.
        bool On() => words[words.Length - 1] == "on";
        ItemPlayer player = Scene.Player;
        PanelLevel level = Scene.LevelPanel;
        // Level numbers are 1-based: level 1 reads arrayLevels[0].
        DataLevel DataLevelOf(int number) => ManagerGame.Instance.arrayLevels[number - 1];
        switch (words[0])
        {
            case "wait":
                // Tells what the frames changed in the view of the last event.
                Frames(Number(1));
                return _view();
            case "down":
                // The position and button are set first, and then one frame runs so the game sees
                // the press.
                Input.mousePosition = new Vector3(Number(1), Number(2), 0);
                Input.SetMouseButton(true);
                Engine.Frame(FrameTime);
                return View(Battle);
            case "up":
                Input.SetMouseButton(false);
                Engine.Frame(FrameTime);
                return View(Battle);
            case "hit":
                // The physics' part: an enemy bullet of that power reaches the player.
                Scene.EnemyBullet.Activate(180, Number(1), player.transform.position, Spells.s09, 20, false);
                // Hit is called directly with BulletHit.Body, so no collision has to happen.
                player.Hit(BulletHit.Body, Scene.EnemyBullet);
                return View(Battle);
            case "scroll":
                player.ScrollBy(Number(1));
                // Frames run until the char leaves SCROLL, capped at 3600 frames, which is 60
                // seconds of game time.
                for (int i = 0; i < 3600 && player.charState == CharState.SCROLL; i++)
                {
                    Engine.Frame(FrameTime);
                }
                return View(Battle) + $" x={player.transform.position.x:0.##}";
            case "boost":
                // words[1] must name a Boosts value; "on" makes the boost ACTIVE and anything else
                // PASSIVE.
                ManagerGame.Instance.Player.SetBoostState(Enum.Parse<Boosts>(words[1]), On() ? BoostState.ACTIVE : BoostState.PASSIVE);
                return View(Battle) + $" healthRegen={player.Panel_HealthBar.fillRate} manaRegen={player.Panel_PlayerMana.fillRate} frost={player._itemSpell.hasFrost}";
            case "tutorial":
                player.tutorialMode = On();
                return View(Battle) + $" tutorial={player.tutorialMode}";
            case "ready":
                player.ReadyFromTutorial();
                return View(Battle) + $" tutorial={player.tutorialMode}";
            case "aim":
                player.SetAim(Number(1));
                return View(Battle) + $" aim={player.aimAngle:0.##} direction={player.aimDirection}";
            case "sweep":
                // MoveAim(1) is called once after every frame for the given seconds.
                Frames(Number(1), () => player.MoveAim(1));
                return View(Battle) + $" aim={player.aimAngle:0.##} direction={player.aimDirection}";
            case "level":
                // The game's part when a level starts: the bar takes the level and fades in.
                level.SetData(DataLevelOf((int)Number(1)));
                // The level and lost events differ only in the number passed to Animate: 3 here
                // and 2 for lost.
                level.Animate(3);
                return View(Level);
            case "progress":
                // Returns SetToLine's result and the chest index directly, without changing the
                // remembered view.
                return $"chest={level.SetToLine(Number(1))} index={level.CurrentChestIndex}";
            case "nextchest":
                // A negative index means no chest is pending, and the event does nothing.
                if (level.CurrentChestIndex < 0)
                {
                    return "no chest pending";
                }
                // The game's part: the player gets the chest.
                level.dataLevel.ArrayDataChest[level.CurrentChestIndex].ChestTaken = true;
                level.NextChest();
                return $"index={level.CurrentChestIndex} " + View(Level);
            case "levelup":
                level.LevelUp(DataLevelOf((int)Number(1)));
                // The bar and the pop-up take the same level number.
                Scene.LevelUpPanel.Activate((int)Number(1));
                return View(Level);
            case "lost":
                level.Animate(2);
                return View(Level);
            case "finish":
                level.SetToFinishState();
                return View(Level);
            case "playerlevel":
                ManagerGame.Instance.Player.Level = (int)Number(1);
                return $"playerLevel={ManagerGame.Instance.Player.Level}";
            case "pager":
                return Pager(words[1]);
            case "page":
                // The same page number goes to both SelectPage and UpdatePager.
                _pager.SelectPage((int)Number(1));
                _pager.UpdatePager((int)Number(1));
                return View(Dots);
            case "selectchest":
                Shop.SelectChest((int)Number(1));
                return View(Dots);
            case "scroller":
                Scene.Scroller.ScrollBy(Number(1), Number(2));
                // The scroller gets EnterFrame called by hand after each engine frame while its
                // state is 1, capped at 36000 frames.
                for (int i = 0; i < 36000 && Scene.Scroller.state == 1; i++)
                {
                    Engine.Frame(FrameTime);
                    Scene.Scroller.EnterFrame();
                }
                return $"scroller x={Scene.Scroller.tr.position.x:0.###} state={Scene.Scroller.state}";
            case "stand":
                Scene.Stand.Activate(new Vector3(Number(1), Number(2), 0));
                return $"stand at={Scene.Stand.transform.position} height={Scene.Stand.Height:0.###} broom={Scene.Stand._spriteRenderer.color}";
            case "tower":
                Scene.Tower.Activate(new Vector3(Number(1), Number(2), 0));
                return $"tower at={Scene.Tower.transform.position} height={Scene.Tower.Height:0.###} column={Scene.Tower.Column.size.y:0.###} bottom={Scene.Tower.Bottom.localPosition.y:0.###}";
            case "online":
            case "offline":
                // Both words share this case; anything but "online" here means "offline".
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
        // "revive" and "newitems" pick those panels; any other name picks the boost offer.
        Component component = panel == "revive" ? Scene.RevivePanel : panel == "newitems" ? Scene.NewItemsPanel : Scene.BoostOfferPanel;
        // Turning the object off and then on makes its disable and enable messages run even if it
        // was already open.
        component.gameObject.SetActive(false);
        component.gameObject.SetActive(true);
        // The state is reset after enabling, so the view shows "Open" whatever enabling changed.
        component.GetComponent<Animator>().state = "Open";
        // The panel name is captured, so "wait" repeats the same offer view.
        return panel == "newitems" ? View(NewItems) : View(() => Offer(panel));
    }

    string Click(string panel, string button)
    {
        if (panel == "newitems")
        {
            // Any button other than "show" closes the panel.
            if (button == "show") Scene.NewItemsPanel.Trigger_ButtonClick_ShowNewItems(); else Scene.NewItemsPanel.Trigger_ButtonClick_Close();
            return View(NewItems);
        }
        if (panel == "revive")
        {
            // Any button other than "buy" closes; any panel other than "newitems" or "revive"
            // means the boost offer.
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
        return View(() => Offer(panel));
    }

    /// <summary>
    /// A new pager of that type in place of the last, with one dot per product.
    /// </summary>
    string Pager(string type)
    {
        if (_pager != null)
        {
            // The whole holder is destroyed, selection marker included, so old pagers do not pile
            // up on the canvas.
            UnityEngine.Object.Destroy(_pager.transform.parent.gameObject);
        }
        ManagerGame game = ManagerGame.Instance;
        // Any type other than char, wand or spell counts the chests.
        int count = type == "char" ? game.arrayCharsShop.Count : type == "wand" ? game.arrayWands.Count : type == "spell" ? game.arraySpells.Count : game.arrayChests.Count;
        // The first letter is upper-cased to match the names ScrollPager expects: "spell" becomes
        // "Spell".
        _pager = Scene.Pager(char.ToUpper(type[0]) + type.Substring(1));
        _pager.Init(count);
        return View(Dots);
    }

    /// <summary>
    /// The pager's dots by colour name, and the selection marker's x.
    /// </summary>
    public string Dots()
    {
        var dots = new List<string>();
        for (int i = 0; i < _pager.transform.childCount; i++)
        {
            // The dot's root has no Image, so this finds the Foreground child's.
            Color color = _pager.transform.GetChild(i).GetComponentInChildren<Image>().color;
            // Colours are compared by Equals against the scene's four; anything else, such as the
            // transparent start colour, reads "blank".
            dots.Add(color.Equals(GameScene.Selected) ? "Selected" : color.Equals(GameScene.Unlocked) ? "Unlocked"
                : color.Equals(GameScene.Unlockable) ? "Unlockable" : color.Equals(GameScene.Locked) ? "Locked" : "blank");
        }
        // The marker is found by name among the pager's siblings in the holder.
        var marker = (RectTransform)_pager.transform.parent.Find("Selection");
        return $"dots=[{string.Join(" ", dots)}] marker={marker.anchoredPosition.x}";
    }

    string View(Func<string> view)
    {
        // The view is stored before it runs, so "wait" repeats it.
        _view = view;
        return view();
    }

    /// <summary>
    /// The level bar's numbers, chests (id, x and alpha), line colour, player marker and panel
    /// (alpha and y), and the level-up pop-up.
    /// </summary>
    public string Level()
    {
        PanelLevel level = Scene.LevelPanel;
        var chests = new List<string>();
        Transform container = level.GO_ContainerChests.transform;
        for (int i = 0; i < container.childCount; i++)
        {
            Transform chest = container.GetChild(i);
            // Inactive chest objects are skipped, so only the chests currently shown are listed.
            if (chest.gameObject.activeSelf)
            {
                ItemChestOnLine item = chest.GetComponent<ItemChestOnLine>();
                chests.Add($"{item.chestID}@{chest.localPosition.x:0.#}:{item.canvasGroup.alpha:0.##}");
            }
        }
        CanvasGroup content = level.GO_Content.GetComponent<CanvasGroup>();
        PanelLevelUp levelUp = Scene.LevelUpPanel;
        return $"level {level.ItemLevelFrom.Text_Level.text}>{level.ItemLevelTo.Text_Level.text} chests=[{string.Join(" ", chests)}]"
            + $" line={level.LineProgress.color} player={(level.PlayerCurrent.activeSelf ? "current" : "killed")} icon={level.PlayerCurrent.GetComponent<Image>().color}"
            + $" panel={content.alpha:0.##}@{level.GO_Content.GetComponent<RectTransform>().anchoredPosition.y:0.#}"
            + $" | levelup {levelUp.Text_Level.text} {levelUp.animatorPanelLevelUp.state} shown={levelUp.GO_Content.activeSelf}";
    }

    public string NewItems()
    {
        return $"newitems level={Scene.NewItemsLevel.text} \"{Scene.NewItemsAvailable.text}\" notification={Scene.NewItemsNotification.Text_Value.text}"
            + $" animator={Scene.NewItemsPanel.GetComponent<Animator>().state} scene={SceneManager.loadedScene ?? "none"}";
    }

    /// <summary>
    /// What the offer shows, how the last purchase ended, and the game state.
    /// </summary>
    public string Offer(string panel)
    {
        PanelInAppPurchaseStatus status = Scene.StatusPanel;
        // Purchase reads "none" while the status panel is inactive; otherwise it gives the panel's
        // state and message.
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
        // Every child of the spell object is taken to be a bullet; only those in ACTIVE state are
        // counted.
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
