// The stand-in host's scene builder: makes in code the scene objects and prefabs that the Unity
// scene and prefab files would give the game's scripts, with blank art.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every object under one Root and hands the components Play drives and reads through these
/// public fields. The four static colours are set into each ScrollPager by Pager, and Play.Dots
/// maps dot colours back to names by Equals. Because of that, the four colours must stay different
/// from each other.
/// </summary>
public class GameScene
{
    public readonly GameObject Root;
    public readonly ItemPlayer Player;
    public readonly ItemBullet EnemyBullet;
    public readonly PanelNotEnoughCoins RevivePanel;
    public readonly PanelNotEnoughCoinsForBoost BoostOfferPanel;
    public readonly PanelInAppPurchaseStatus StatusPanel;
    public readonly PanelLevel LevelPanel;
    public readonly PanelLevelUp LevelUpPanel;
    public readonly PanelNewItems NewItemsPanel;
    public readonly Text NewItemsLevel;
    public readonly Text NewItemsAvailable;
    public readonly NotificationItem NewItemsNotification;
    public readonly ItemScroller Scroller;
    public readonly ItemStand Stand;
    public readonly ItemStandTower Tower;
    /// <summary>
    /// The pager's dot foreground starts as transparent white (1,1,1,0), which differs from
    /// Selected only in alpha. Dots therefore reports an untouched dot as "blank" rather than
    /// "Selected".
    /// </summary>
    public static readonly Color Selected = Color.white;
    public static readonly Color Unlocked = new Color(0, 1, 0);
    public static readonly Color Unlockable = new Color(1, 0.8f, 0);
    public static readonly Color Locked = new Color(0.5f, 0.5f, 0.5f);
    /// <summary>
    /// Kept so that Pager can add new pagers to the same canvas after construction.
    /// </summary>
    readonly GameObject _canvas;
    /// <summary>
    /// The one dot prefab, shared by every pager that Pager makes and also registered as "UI/Dot".
    /// </summary>
    readonly GameObject _dot;

    /// <summary>
    /// A new play session: the objects are built under an inactive root, their fields set, then
    /// the root is activated, so that Awake and OnEnable find the fields as a loaded scene would.
    /// </summary>
    public GameScene(Chars charID, Wands wandID, Spells spellID)
    {
        Engine.Reset(typeof(SceneGame).Assembly);
        // Prefabs go into Resources before anything is activated, so lookups made from Awake or
        // OnEnable at the end of the constructor can reach them.
        RegisterPrefabs();
        Root = new GameObject("Scene");
        Root.SetActive(false);
        Add<ManagerGame>(Root, "ManagerGame");
        Add<ManagerTime>(Root, "ManagerTime");
        ManagerSounds sounds = Add<ManagerSounds>(Root, "ManagerSounds");
        // Both audio sources live on child objects of the ManagerSounds object rather than on it.
        sounds.Source_Effect = Add<AudioSource>(sounds.gameObject, "Effect");
        sounds.Source_Effect2 = Add<AudioSource>(sounds.gameObject, "Effect2");

        Add<DoorsGlobal>(Root, "DoorsGlobal");
        Add<ManagerAds>(Root, "ManagerAds");
        Add<ManagerPurchase>(Root, "ManagerPurchase");

        GameObject canvas = Child(Root, "Canvas");
        _canvas = canvas;
        StatusPanel = Add<PanelInAppPurchaseStatus>(canvas, "Panel_InAppPurchaseStatus");
        // The message Text sits on the status panel's own object, not a child. Offer reads it
        // straight from there.
        StatusPanel.Text_Message = StatusPanel.gameObject.AddComponent<Text>();
        // Offer reports "none" for the purchase while this object is inactive, so it must start
        // inactive for a fresh scene to show no purchase.
        StatusPanel.gameObject.SetActive(false);
        // The status panel is assigned before Root activates, so CanvasPanels' Awake, which sets
        // the static Instance, exposes an object whose field is already filled.
        Add<CanvasPanels>(canvas, "CanvasPanels").Panel_InAppPurchaseStatus = StatusPanel;
        // Built by Panel with no triggers, so it starts inactive with an animator in "Open" that
        // knows only "ScaleOut".
        RevivePanel = Panel<PanelNotEnoughCoins>(canvas, "Panel_NotEnoughCoins");
        RevivePanel.Text_Coins = Add<Text>(RevivePanel.gameObject, "Text_Coins");
        RevivePanel.Text_Price = Add<Text>(RevivePanel.gameObject, "Text_Price");
        RevivePanel.Text_Header = Add<Text>(RevivePanel.gameObject, "Text_Header");
        // Sized 300 by 100; Offer reports this container's anchoredPosition.x for the revive
        // panel.
        RevivePanel.Container_ReviveCoins = Rect(RevivePanel.gameObject, "Container_ReviveCoins", 300, 100);
        RevivePanel.Banner_RemoveAds = Child(RevivePanel.gameObject, "Banner_RemoveAds");
        BoostOfferPanel = Panel<PanelNotEnoughCoinsForBoost>(canvas, "Panel_NotEnoughCoinsForBoost");
        BoostOfferPanel.Text_Coins = Add<Text>(BoostOfferPanel.gameObject, "Text_Coins");
        BoostOfferPanel.Text_Price = Add<Text>(BoostOfferPanel.gameObject, "Text_Price");
        // The player hangs under Root, while its health and mana bars are built on the canvas and
        // only referenced from the player.
        Player = Add<ItemPlayer>(Root, "ItemPlayer");
        Player.Content = Child(Player.gameObject, "Content").transform;
        Player.Particles_CharDeath = Child(Player.gameObject, "Particles_CharDeath");
        Player.Item_Shield = BuildShield(Player.gameObject);
        Player.Panel_HealthBar = BuildHealthBar(canvas);
        Player.Panel_PlayerMana = BuildManaBar(canvas);
        // A lone bullet outside any spell, which the hit event activates and passes to the
        // player's Hit.
        EnemyBullet = Add<ItemBullet>(Root, "EnemyBullet");
        LevelPanel = BuildLevelBar(canvas);

        LevelUpPanel = Add<PanelLevelUp>(canvas, "Panel_LevelUp");
        // Not built by Panel, so this panel starts active and its animator gets no "Open" state.
        // The controller maps the trigger names to the states that Level reports.
        LevelUpPanel.animatorPanelLevelUp = LevelUpPanel.gameObject.AddComponent<Animator>();
        LevelUpPanel.animatorPanelLevelUp.controller["Show"] = "LevelUp_Show";
        LevelUpPanel.animatorPanelLevelUp.controller["Hide"] = "LevelUp_Hide";
        LevelUpPanel.GO_Content = Child(LevelUpPanel.gameObject, "Content");
        LevelUpPanel.Image_Glow = Child(LevelUpPanel.GO_Content, "Image_Glow");
        LevelUpPanel.Text_LevelUp = Child(LevelUpPanel.GO_Content, "Text_LevelUp");
        LevelUpPanel.LevelItem = Child(LevelUpPanel.GO_Content, "LevelItem");
        // The level text hangs under LevelItem, two levels below the panel; Level reads it for the
        // pop-up.
        LevelUpPanel.Text_Level = Add<Text>(LevelUpPanel.LevelItem, "Text_Level");

        NewItemsPanel = Panel<PanelNewItems>(canvas, "Panel_NewItems");
        NewItemsLevel = Add<Text>(NewItemsPanel.gameObject, "Text_Level");
        NewItemsAvailable = Add<Text>(NewItemsPanel.gameObject, "Text_NewItemsAvailable");
        NewItemsNotification = Add<NotificationItem>(NewItemsPanel.gameObject, "Notification");
        NewItemsNotification.Text_Value = Add<Text>(NewItemsNotification.gameObject, "Text_Value");
        // These three fields are set by name, so a rename in PanelNewItems is not caught by the
        // compiler here. Play reads the same objects through the scene's public fields.
        Engine.SetField(NewItemsPanel, "Text_Level", NewItemsLevel);
        Engine.SetField(NewItemsPanel, "Text_NewItemsAvailable", NewItemsAvailable);
        Engine.SetField(NewItemsPanel, "notification", NewItemsNotification);

        _dot = Prefab("Dot");
        ((RectTransform)_dot.transform).sizeDelta = new Vector2(20, 20);
        // A dot carries its Image on this child, not on its root. Dots finds it with
        // GetComponentInChildren.
        Add<Image>(_dot, "Foreground").color = new Color(1, 1, 1, 0);
        Resources.Register("UI/Dot", _dot);
        Scroller = Add<ItemScroller>(Root, "Scroller");
        // tr is the scroller's own transform; Play reads tr.position.x after a scroll.
        Scroller.tr = Scroller.transform;
        Stand = Add<ItemStand>(Root, "Stand");
        // GO_Broom is the object that carries the Broom sprite renderer, not the renderer itself.
        Stand.GO_Broom = Add<SpriteRenderer>(Stand.gameObject, "Broom").gameObject;
        Tower = Add<ItemStandTower>(Root, "Tower");
        Tower.Top = Child(Tower.gameObject, "Top").transform;
        Tower.Ring = Child(Tower.gameObject, "Ring").transform;
        Tower.Column = Add<SpriteRenderer>(Tower.gameObject, "Column");
        // The column starts one unit below the tower's origin with a 1 by 1 size. The tower event
        // reports the size's y and the Bottom's local y after Activate has changed them.
        Tower.Column.transform.localPosition = new Vector3(0, -1, 0);
        Tower.Column.size = new Vector2(1, 1);
        Tower.Bottom = Child(Tower.gameObject, "Bottom").transform;
        Tower.columnYCut = 0.5f;

        // SceneGame is added last, and its fields are filled before Root activates, so its Awake
        // and OnEnable see the chosen char, wand and spell.
        SceneGame sceneGame = Add<SceneGame>(Root, "SceneGame");
        sceneGame.charID = charID;
        sceneGame.wandID = wandID;
        sceneGame.spellID = spellID;
        // The char starts at (-6, -1, 0) in world space.
        sceneGame.startPosition = new Vector3(-6, -1, 0);
        sceneGame.Panel_NotEnoughCoins = RevivePanel;
        // After this, Play runs one frame before handling any event.
        Root.SetActive(true);
    }

    /// <summary>
    /// A shop pager of the type Char, Wand, Spell or Chest, with its dot prefab and colours; its
    /// selection marker lies beside the dots, in the same holder.
    /// </summary>
    public ScrollPager Pager(string itemType)
    {
        // Each call makes a new "Pager" holder on the canvas and leaves earlier holders in place;
        // Play destroys the previous one itself.
        GameObject holder = Child(_canvas, "Pager");
        GameObject pager = Child(holder, "ScrollPager");
        // The layout group spaces the dots 10 apart.
        pager.AddComponent<HorizontalLayoutGroup>().spacing = 10;
        ScrollPager scrollPager = pager.AddComponent<ScrollPager>();
        // The item type must already be capitalised, as Play does: "wand" becomes "Wand".
        Engine.SetField(scrollPager, "_itemType", itemType);
        Engine.SetField(scrollPager, "_prefabDot", _dot);
        // The marker is a sibling of the dots, so the layout group does not place it. Dots finds
        // it by the name "Selection" in the holder.
        Engine.SetField(scrollPager, "RectTransform_Selection", Rect(holder, "Selection", 20, 20));
        Engine.SetField(scrollPager, "SelectedColor", Selected);
        Engine.SetField(scrollPager, "UnlockedColor", Unlocked);
        Engine.SetField(scrollPager, "UnlockableColor", Unlockable);
        Engine.SetField(scrollPager, "LockedColor", Locked);
        return scrollPager;
    }

    public static GameObject Child(GameObject parent, string name)
    {
        // Every object made here carries a RectTransform, which is what makes the RectTransform
        // casts in Rect, Dots and the constructor hold.
        var child = new GameObject(name, typeof(RectTransform));
        // False keeps the child's local position, rotation and scale as they are instead of
        // preserving its world placement.
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    public static T Add<T>(GameObject parent, string name) where T : Component
    {
        // The new child takes the given name and carries T; callers reach the object through the
        // component's gameObject.
        return Child(parent, name).AddComponent<T>();
    }

    public static RectTransform Rect(GameObject parent, string name, float width, float height)
    {
        var rect = (RectTransform)Child(parent, name).transform;
        // Only the size is set; anchors and position keep their defaults.
        rect.sizeDelta = new Vector2(width, height);
        return rect;
    }

    /// <summary>
    /// A pop-up panel: closed at first, with an animator whose triggers lead to the states of the
    /// same name.
    /// </summary>
    static T Panel<T>(GameObject canvas, string name, params string[] triggers) where T : Component
    {
        GameObject panel = Child(canvas, name);
        // Panels start closed; Play's Show turns one off and on again and resets its animator
        // state.
        panel.SetActive(false);
        Animator animator = panel.AddComponent<Animator>();
        animator.state = "Open";
        // No caller passes triggers, so each panel built this way knows only "ScaleOut", mapped to
        // a state of the same name.
        foreach (string trigger in triggers.Length == 0 ? new[] { "ScaleOut" } : triggers)
        {
            animator.controller[trigger] = trigger;
        }
        // The component is added after the animator, so its GetComponent calls for the Animator
        // can find it.
        return panel.AddComponent<T>();
    }

    /// <summary>
    /// A prefab is built inactive, so that its scripts get no messages, and kept by Resources.
    /// </summary>
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name, typeof(RectTransform));
        prefab.SetActive(false);
        return prefab;
    }

    static void RegisterPrefabs()
    {
        // One char prefab for each enum value, at a path built from the value's name, such as
        // "Chars/Game/Prefabs/ItemChar_" followed by the name.
        foreach (Chars id in Enum.GetValues<Chars>())
        {
            Resources.Register($"Chars/Game/Prefabs/ItemChar_{id}", CharPrefab(id));
        }
        foreach (Wands id in Enum.GetValues<Wands>())
        {
            GameObject wand = Prefab($"Wand_{id}");
            ItemWand itemWand = wand.AddComponent<ItemWand>();
            itemWand._sprite = Add<SpriteRenderer>(wand, "Sprite");
            itemWand.PointTarget = Child(wand, "Point").transform;
            // The wand's target point sits one unit along +x from the wand.
            itemWand.PointTarget.localPosition = new Vector3(1, 0, 0);
            Resources.Register($"Wands/Game/Prefabs/Wand_{id}", wand);
        }
        foreach (Spells id in Enum.GetValues<Spells>())
        {
            GameObject bullet = Prefab($"Bullet_{id}");
            // The bullet prefab has no child objects; the bullet and its sprite renderer share one
            // object.
            bullet.AddComponent<ItemBullet>();
            bullet.AddComponent<SpriteRenderer>();
            Resources.Register($"Spells/Game/Prefabs/Bullet_{id}", bullet);
            GameObject spell = Prefab($"ItemSpell_{id}");
            // Each spell prefab points at its own bullet prefab, which is also registered on its
            // own path.
            spell.AddComponent<ItemSpell>().prefabBullet = bullet;
            Resources.Register($"Spells/Game/Prefabs/ItemSpell_{id}", spell);
        }
    }

    static GameObject CharPrefab(Chars id)
    {
        GameObject prefab = Prefab($"ItemChar_{id}");
        // Point_Bottom sits 1.5 below the char's origin, and Point_Center stays at the origin.
        Child(prefab, "Point_Bottom").transform.localPosition = new Vector3(0, -1.5f, 0);
        Child(prefab, "Point_Center");
        GameObject body = Child(prefab, "body");
        Add<SpriteRenderer>(body, "Head").transform.localPosition = new Vector3(0, 1, 0);
        // The hand is nested as body/Hand_Right/Hand. PointWand sits 0.4 further along +x inside
        // it.
        GameObject hand = Child(Child(body, "Hand_Right"), "Hand");
        hand.transform.localPosition = new Vector3(0.3f, 0.4f, 0);
        Child(hand, "PointWand").transform.localPosition = new Vector3(0.4f, 0, 0);
        ItemChar itemChar = prefab.AddComponent<ItemChar>();
        itemChar.SR_Hand = hand.AddComponent<SpriteRenderer>();
        itemChar.Blow_System = Add<ItemBlowSystem>(prefab, "Blow");
        // This places three pieces: for i = 0 at (-1, 0), for i = 1 at (0, 0.5), and for i = 2 at
        // (1, 1).
        for (int i = 0; i < 3; i++)
        {
            Transform piece = Child(itemChar.Blow_System.gameObject, $"Piece{i}").transform;
            piece.localPosition = new Vector3(i - 1, i * 0.5f, 0);
            itemChar.Blow_System.arrayPieces.Add(piece);
        }
        return prefab;
    }

    static PanelLevel BuildLevelBar(GameObject canvas)
    {
        PanelLevel level = Add<PanelLevel>(canvas, "Panel_Level");
        level.GO_Content = Child(level.gameObject, "Content");
        // Level reads this CanvasGroup's alpha to report the panel's fade, so the content must
        // carry one.
        level.GO_Content.AddComponent<CanvasGroup>();
        level.Background = Child(level.GO_Content, "Background");
        level.ItemLevelFrom = Add<ItemLevel>(level.GO_Content, "ItemLevelFrom");
        level.ItemLevelFrom.Text_Level = Add<Text>(level.ItemLevelFrom.gameObject, "Text_Level");
        level.ItemLevelTo = Add<ItemLevel>(level.GO_Content, "ItemLevelTo");
        level.ItemLevelTo.Text_Level = Add<Text>(level.ItemLevelTo.gameObject, "Text_Level");
        level.ItemLine = Child(level.GO_Content, "ItemLine");
        level.LineBack = Add<Image>(level.ItemLine, "LineBack");
        // The progress line is 850 by 10; Level reports its colour.
        level.LineProgress = Rect(level.ItemLine, "LineProgress", 850, 10).gameObject.AddComponent<Image>();
        level.GO_ContainerChests = Child(level.ItemLine, "Chests");
        // The 40 by 40 player point holds two image markers; Level reports "current" when
        // PlayerCurrent is active and "killed" otherwise.
        level.PlayerPoint = Rect(level.ItemLine, "PlayerPoint", 40, 40);
        level.PlayerCurrent = Add<Image>(level.PlayerPoint.gameObject, "PlayerCurrent").gameObject;
        level.PlayerKilled = Add<Image>(level.PlayerPoint.gameObject, "PlayerKilled").gameObject;

        GameObject chest = Prefab("ItemChestOnLine");
        // The canvas group sits on the chest's own object; Level reads its alpha for each active
        // chest under the Chests container.
        chest.AddComponent<ItemChestOnLine>().canvasGroup = chest.AddComponent<CanvasGroup>();
        Resources.Register("UI/ItemChestOnLine", chest);
        // The chest prefab is both registered as "UI/ItemChestOnLine" and assigned directly to the
        // panel.
        level.prefabChest = chest;
        return level;
    }

    static ItemShield BuildShield(GameObject player)
    {
        ItemShield shield = Add<ItemShield>(player, "Shield");
        // The block text renderer is a child of Block, which is itself a child of the shield.
        shield.Block_Tr = Child(shield.gameObject, "Block").transform;
        shield.Block_Text = Add<SpriteRenderer>(shield.Block_Tr.gameObject, "Text");
        shield.Shield_Sprite = Add<SpriteRenderer>(shield.gameObject, "Sprite");
        shield.Shield_Tr = shield.Shield_Sprite.transform;
        // The shield shows in 0.1 and hides in 0.3 of whatever time unit ItemShield counts in.
        shield.timeToShow = 0.1f;
        shield.timeToHide = 0.3f;
        return shield;
    }

    static PanelPlayerHealth BuildHealthBar(GameObject canvas)
    {
        PanelPlayerHealth health = Add<PanelPlayerHealth>(canvas, "Panel_PlayerHealth");
        // totalWidth matches the 400-wide progress lines built below.
        health.totalWidth = 400;
        health.ProgressLine = Rect(health.gameObject, "ProgressLine", 400, 20);
        health.IMG_Progress_Main = health.ProgressLine.gameObject.AddComponent<Image>();
        health.ProgressLineYellow = Rect(health.gameObject, "ProgressLineYellow", 400, 20);
        health.IMG_Progress_Main_Yellow = health.ProgressLineYellow.gameObject.AddComponent<Image>();
        health.Container_Lines = Rect(health.gameObject, "Lines", 400, 20);
        // Exactly one 4-wide line marker is put into arrayLines, inside the Lines container.
        health.arrayLines.Add(Rect(health.Container_Lines.gameObject, "Line", 4, 20));
        health.RT_ProgressDamageLine = Rect(health.gameObject, "DamageLine", 400, 20);
        // The damage line carries its own CanvasGroup beside its RectTransform.
        health.CG_ProgressDamageLine = health.RT_ProgressDamageLine.gameObject.AddComponent<CanvasGroup>();
        health.TR_Icon_Glow = Child(health.gameObject, "Icon_Glow").transform;
        health.GO_Icon_HP = Child(health.gameObject, "Icon_HP");
        health.IMG_Icon_HP_Boost = Add<Image>(health.gameObject, "Icon_HP_Boost");
        // The boost icon's object and its image are the same object.
        health.GO_Icon_HP_Boost = health.IMG_Icon_HP_Boost.gameObject;
        return health;
    }

    static PanelPlayerMana BuildManaBar(GameObject canvas)
    {
        PanelPlayerMana mana = Add<PanelPlayerMana>(canvas, "Panel_PlayerMana");
        // The mana bar is 400 wide like the health bar; the shield mark is a 4-wide rect beside
        // the progress line.
        mana.totalWidth = 400;
        mana.ProgressLine = Rect(mana.gameObject, "ProgressLine", 400, 20);
        mana.RT_ShieldMark = Rect(mana.gameObject, "ShieldMark", 4, 20);
        mana.IMG_Shield = Add<Image>(mana.gameObject, "Shield");
        return mana;
    }
}
