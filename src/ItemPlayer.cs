/*
 * Runs the player character: it loads the hero, wand and spell prefabs with their level-scaled
 * live stats, resets health, mana, aim and boost effects in Activate, and advances scroll
 * movement, idle bobbing and timed shooting each EnterFrame. Touch input moves the hand state:
 * TouchDown sets SHOOTING, where each elapsed ShootInterval spends ManaSpell and fires through the
 * spell pool, and TouchUp returns to TARGETING. Hit tries to pay for the shield with mana first,
 * then takes health. A failed health subtraction starts a timed death that reports GameOver to the
 * scene. Activate reads the live stats and the wand that SetData's loads create.
 */
using System;
using UnityEngine;
public class ItemPlayer : Character
{
    /// <summary>
    /// Live copies of the stat assets. The Load methods create them and multiply them by level, and
    /// Activate reads them.
    /// </summary>
    [SerializeField] DataHeroLiveStats _dataHeroStats;
    [SerializeField] DataWandLiveStats _dataWandStats;
    [SerializeField] DataSpellLiveStats _dataSpellStats;

    public PanelPlayerHealth Panel_HealthBar;
    public PanelPlayerMana Panel_PlayerMana;
    public Transform Content;
    public Transform Head;
    public GameObject Particles_CharDeath;
    public float moveSpeed;
    /// <summary>
    /// Touches change this only while the character is IDLE, and SHOOTING is the only hand state
    /// that fires.
    /// </summary>
    public HandState handState;
    /// <summary>
    /// SetAim and MoveAim keep this between aimAngleMin and aimAngleMax, and aimDirection (+1 or
    /// -1) flips at each bound.
    /// </summary>
    public float aimAngle;
    public int aimDirection;
    public float armAngle;
    /// <summary>
    /// Largest head tilt in degrees, which SetHeadAngle scales by a factor between -1 and 1.
    /// </summary>
    public float headAngleToAdd = 25;
    public float PlayerHealthMax;
    public float PlayerHealthRegenPercent;
    public float PlayerManaMax;
    public float ManaSpell;
    public float ManaShieldPercent;
    public float ManaRegenPercent;
    public float ArmSpeed;
    public float ArmSlowingRate;
    public float ShootInterval;
    public float HitPowerMin;
    public float HitPowerMax;

    public float aimAngleMin;
    public float aimAngleMax;
    public float armAngleIdle;



    Transform _trArm;
    Transform _trWandPlace;
    /// <summary>
    /// Countdown to the next shot. When it reaches zero or below it is reloaded with ShootInterval.
    /// </summary>
    float _shootIntervalValue;

    /// <summary>
    /// Phase of the head wobble; _timeValueSwing below is the phase of the vertical bob.
    /// </summary>
    float _timeValue;
    float _timeValueSwing;

    public Transform TargetEnemy;
    private float _headAngle;

    public bool tutorialMode;
    public Action<string> CallBackAction;
    static ItemPlayer _instance;
    float _scrollValue;
    public static ItemPlayer Instance { get { return _instance; } }
    int _touchIndex;
    /// <summary>
    /// The first instance to wake becomes Instance, and later ones leave it as it is.
    /// </summary>
    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
    }
    void Start()
    {
        // OnDestroy removes this subscription, so boost changes reach the player only while it
        // exists.
        ManagerGame.Instance.Player.callBackBoosts += CallBackBoosts;
    }
    void OnDestroy()
    {
        ManagerGame.Instance.Player.callBackBoosts -= CallBackBoosts;
    }
    void OnEnable()
    {
    }

    void OnDisable()
    {
    }


    /// <summary>
    /// LoadChar must run first: LoadWand parents the wand under the hand that LoadChar finds and
    /// scales it by the character's scale, and LoadSpell reads the dataChar that LoadChar sets.
    /// </summary>
    public void SetData(Chars charID, Wands wandID, Spells spellID)
    {
        LoadChar(charID);
        LoadWand(wandID);
        LoadSpell(spellID);
    }
    public override void Activate(Vector3 position)
    {

        Particles_CharDeath.SetActive(false);
        this.gameObject.SetActive(true);
        charState = CharState.IDLE;
        handState = HandState.TOUCH_UP;
        // When x is exactly -1000, the current position and the wobble and bob phases stay as they
        // are. Any other value moves the player there and restarts both phases.
        if (position.x != -1000)
        {
            transform.position = position;
            _xValue = position.x;
            _yValue = position.y;
            _timeValue = 0;
            _timeValueSwing = 0;
        }
        moveSpeed = 20;
        _headAngle = 0;


        PlayerHealthMax = _dataHeroStats.health;
        PlayerHealthRegenPercent = 0;
        armAngleIdle = 0;
        ArmSpeed = ManagerGame.Instance.GameStats.wandMoveSpeed;
        // The wand amplitude trims both ends of a 0–180 arc. For example, an amplitude of 30 gives
        // an aim range of 30 to 150 degrees.
        aimAngleMin = ManagerGame.Instance.GameStats.wandAmplitude;
        aimAngleMax = 180 - ManagerGame.Instance.GameStats.wandAmplitude;
        ArmSlowingRate = ManagerGame.Instance.GameStats.wandShootingSlowRate;
        ShootInterval = ManagerGame.Instance.GameStats.charShootInterval;
        PlayerManaMax = _dataHeroStats.mana;
        ManaShieldPercent = _dataWandStats.shieldCost;
        ManaRegenPercent = _dataWandStats.manaRegen;
        ManaSpell = _dataSpellStats.manaCost;

        // Spell damage is scaled by 1.8. For example, damageMin 10 and damageMax 15 give per-shot
        // power between 18 and 27, picked at random in ShootInstance.
        HitPowerMin = _dataSpellStats.damageMin * 1.8f;
        HitPowerMax = _dataSpellStats.damageMax * 1.8f;

        Panel_HealthBar.FillHealth(PlayerHealthMax, PlayerHealthMax * PlayerHealthRegenPercent);
        Panel_HealthBar.Activate();
        Panel_PlayerMana.FillMana(PlayerManaMax, ManaRegenPercent);
        // The shield cost is a fraction of max mana, so 0.2 of 100 shows 20. Hit subtracts the
        // same amount for each blocked bullet.
        Panel_PlayerMana.SetShieldValue(_dataWandStats.shieldCost * PlayerManaMax);
        Panel_PlayerMana.Activate();


        _itemWand.Show();
        Item_Shield.Init();

        bool boostActive;

        // Boost states are read at spawn so that a boost already running takes effect now. Later
        // changes arrive through CallBackBoosts.
        boostActive = ManagerGame.Instance.Player.dataBoostBigWand.State == BoostState.ACTIVE;
        _itemSpell.hasFrost = boostActive;

        boostActive = ManagerGame.Instance.Player.dataBoostShield.State == BoostState.ACTIVE;
        Panel_HealthBar.SetFillRate(boostActive ? ManagerGame.Instance.GameStats.boostHealthRegen : 0);

        boostActive = ManagerGame.Instance.Player.dataBoostPowerShot.State == BoostState.ACTIVE;
        Panel_PlayerMana.SetFillRate(boostActive ? ManagerGame.Instance.GameStats.boostManaRegen : 0);

        // In the tutorial, both regen rates are forced on whatever the boost states are.
        if (tutorialMode)
        {
            Panel_HealthBar.SetFillRate(ManagerGame.Instance.GameStats.boostHealthRegen);
            Panel_PlayerMana.SetFillRate(ManagerGame.Instance.GameStats.boostManaRegen);
        }
        _itemChar.Blow_System.Reset();
    }


    /// <summary>
    /// Ends the tutorial and puts the player straight into aiming. This is the same end state a
    /// finished scroll reaches in EnterFrame.
    /// </summary>
    public void ReadyFromTutorial()
    {
        tutorialMode = false;
        _scrollValue = 0;
        aimDirection = 1;
        handState = HandState.TARGETING;
        charState = CharState.IDLE;
        CallBackAction?.Invoke("Ready");
    }

    /// <summary>
    /// Refills both bars and reapplies the boost effects. Unlike Activate, it does not reset stats,
    /// the shield display, the wand or the tutorial regen override.
    /// </summary>
    public void Refresh()
    {

        Panel_HealthBar.FillHealth(PlayerHealthMax, PlayerHealthMax * PlayerHealthRegenPercent);
        Panel_HealthBar.Activate();
        Panel_PlayerMana.FillMana(PlayerManaMax, ManaRegenPercent);
        Panel_PlayerMana.Activate();

        bool boostActive;

        boostActive = ManagerGame.Instance.Player.dataBoostBigWand.State == BoostState.ACTIVE;
        _itemSpell.hasFrost = boostActive;

        boostActive = ManagerGame.Instance.Player.dataBoostShield.State == BoostState.ACTIVE;
        Panel_HealthBar.SetFillRate(boostActive ? ManagerGame.Instance.GameStats.boostHealthRegen : 0);

        boostActive = ManagerGame.Instance.Player.dataBoostPowerShot.State == BoostState.ACTIVE;
        Panel_PlayerMana.SetFillRate(boostActive ? ManagerGame.Instance.GameStats.boostManaRegen : 0);

    }

    public void ScrollBy(float scrollValue)
    {
        // TouchUp runs while the state is still IDLE, so an ongoing shot ends before SCROLL makes
        // touch handling return early.
        TouchUp();
        charState = CharState.SCROLL;
        _scrollValue = scrollValue;
    }

    public void SetArmAngle(Vector2 touchPosition)
    {
        // Example: a touch straight right of the arm gives dir (-d, 0), atan2 gives 180, and
        // armAngle is 0. A touch straight above gives dir (0, -d), angle 90, and armAngle 90.
        touchPosition = Camera.main.ScreenToWorldPoint(touchPosition);
        Vector2 dir = (Vector2)(_trArm.position) - touchPosition;
        float angle = Mathf.Atan2(-dir.y, dir.x) * Mathf.Rad2Deg;
        armAngle = 180 - angle;
        SetArmAngle(armAngle);
    }
    public void TouchDown(int touchIndex)
    {
        // Only an idle player that is not already shooting accepts a touch, so a second finger
        // cannot restart the interval. touchIndex is passed on to each bullet as its bulletID.
        if (charState != CharState.IDLE)
        {
            return;
        }

        if (handState == HandState.SHOOTING)
        {
            return;
        }
        _touchIndex = touchIndex;
        handState = HandState.SHOOTING;
        _shootIntervalValue = 0;

        // With this flag set, the first shot fires here at once, because the interval was just set
        // to 0 and subtracting deltaTime leaves it at or below 0. EnterFrame skips its repeat-fire
        // branch under the same flag, so each touch gives at most one shot. Without the flag, the
        // zero interval makes EnterFrame fire on the next idle frame.
        if (ManagerParams.CyroviaVersion)
        {
            _shootIntervalValue -= Time.deltaTime;
            if (_shootIntervalValue <= 0)
            {
                _shootIntervalValue = ShootInterval;
                if (Panel_PlayerMana.SubtractMana(ManaSpell))
                {
                    ShootInstance();

                }
                else
                {
                    // Not enough mana ends the shot through TouchUp instead of firing.
                    TouchUp();
                }
            }
        }

    }
    public void TouchUp()
    {

        if (charState != CharState.IDLE)
        {
            return;
        }
        // TOUCH_UP and NONE stay as they are, and every other hand state becomes TARGETING.
        if (handState == HandState.TOUCH_UP || handState == HandState.NONE)
        {
            return;
        }
        handState = HandState.TARGETING;
    }

    void ShootInstance()
    {
        float angle = _itemWand.transform.eulerAngles.z;

        // When the character faces left, the wand's z rotation is turned 180 degrees so the shot
        // travels the way the character faces.
        if (_charDirection == -1)
        {
            angle += 180;
        }
        ManagerSounds.PlayEffect($"spell_{_itemSpell.spellID}_shoot");

        // A speedScale of 1.5 becomes a bullet speed of 30, because ItemSpell.Shoot multiplies it
        // by 20.
        _itemSpell.Shoot(angle, _itemWand.PointTarget.position, UnityEngine.Random.Range(HitPowerMin, HitPowerMax), 1.5f, false, _touchIndex);
    }
    public override void EnterFrame(float v, bool shoot = true)
    {
        // The blow effect keeps animating while the character dies. DYING and DEAD match none of
        // the branches below.
        if (charState == CharState.DYING || charState == CharState.DEAD)
        {
            _itemChar.Blow_System.EnterFrame();
        }
        if (charState == CharState.SCROLL)
        {

            float s = moveSpeed * Time.deltaTime;
            _scrollValue -= s;
            if (_scrollValue < 0)
            {
                // Trims the overshoot. For example, with 0.1 left and a step of 0.3, _scrollValue
                // becomes -0.2 and s becomes 0.1, so the player stops exactly at the scroll target
                // before reporting Ready.
                s += _scrollValue;
                _scrollValue = 0;
                aimDirection = 1;
                SetArmAngle(armAngleIdle);
                handState = HandState.TARGETING;
                charState = CharState.IDLE;
                CallBackAction?.Invoke("Ready");
            }

            _xValue += s;
            transform.position = new Vector3(_xValue, _yValue, 0);

        }
        else if (charState == CharState.IDLE)
        {
            // Mana and health regen advance only while idle, so neither bar refills during
            // scrolling or death.
            Panel_PlayerMana.EnterFrame();
            Panel_HealthBar.EnterFrame();

            _timeValueSwing += Time.deltaTime * 1.2f;
            // The bob swings ±0.35 around _yValue without changing it, so scrolling and bobbing
            // never add up.
            transform.position = new Vector3(_xValue, _yValue + (Mathf.Sin(_timeValueSwing) * 0.35f), 0);

            // The head wobbles ±4 degrees around the last angle SetHeadAngle set, but only while
            // the hand state is NONE.
            if (handState == HandState.NONE)
            {
                Head.eulerAngles = new Vector3(
                 0,
                 0,
                 _headAngle + Mathf.Sin(_timeValue) * 4
                );
                _timeValue += Time.deltaTime * 5;
            }
            else if (handState == HandState.SHOOTING)
            {
                if (!ManagerParams.CyroviaVersion)
                {
                    // Repeat fire: each ShootInterval while the touch is held, ManaSpell is spent
                    // and one shot fires. An interval of 0.25 gives up to four shots a second
                    // while mana lasts.
                    _shootIntervalValue -= Time.deltaTime;
                    if (_shootIntervalValue <= 0)
                    {
                        _shootIntervalValue = ShootInterval;
                        if (Panel_PlayerMana.SubtractMana(ManaSpell))
                        {
                            ShootInstance();
                        }
                        else
                        {
                            TouchUp();
                        }
                    }
                }
            }
            else if (handState == HandState.SHOOT_END)
            {
            }
        }
    }


    public void SetAim(float angle)
    {
        aimAngle = angle;
        if (aimAngleMax <= aimAngle)
        {
            aimAngle = aimAngleMax;
            aimDirection = -1;
        }
        else if (aimAngle <= aimAngleMin)
        {
            aimAngle = aimAngleMin;
            aimDirection = 1;
        }
    }

    public void MoveAim(float speedScale)
    {

        // Ping-pong sweep. For example, ArmSpeed 60, deltaTime 0.02 and speedScale 1 move 1.2
        // degrees per frame. Hitting either bound clamps the angle and reverses the direction.
        aimAngle += Time.deltaTime * ArmSpeed * aimDirection * speedScale;
        if (aimAngleMax <= aimAngle)
        {
            aimAngle = aimAngleMax;
            aimDirection = -1;
        }
        else if (aimAngle <= aimAngleMin)
        {
            aimAngle = aimAngleMin;
            aimDirection = 1;
        }
    }

    void SetArmAngle(float vl)
    {
        armAngle = vl;
        // The arm turns to the unclamped value, and only the head factor below uses the clamped
        // one.
        _trArm.localEulerAngles = new Vector3(0, 0, armAngle);

        if (vl < aimAngleMin)
        {
            vl = aimAngleMin;
        }
        else if (aimAngleMax < vl)
        {
            vl = aimAngleMax;
        }

        // Maps the range to 0..1 and then to 1..-1. With a range of 30–150, 30 gives 1, 60 gives
        // 0.5, 90 gives 0 and 150 gives -1.
        float percent = (vl - aimAngleMin) / (aimAngleMax - aimAngleMin);
        float a = 1.0f - (percent * 2);
        SetHeadAngle(a);
    }
    void SetHeadAngle(float value)
    {
        // The sign picks the side the head faces. A negative value mirrors the head and puts the
        // wand and hand at sorting order 10; a positive value restores them at 15. Zero faces the
        // head forward without touching the sorting orders. Each flip happens only when
        // _headLooking changes.
        float angle = 0;
        if (value < 0)
        {
            if (_headLooking == 1)
            {
                _headLooking = -1;
                Vector3 lc = Head.localScale;
                lc.x = Mathf.Abs(Head.localScale.x) * _headLooking;
                Head.localScale = lc;
                _itemWand._sprite.sortingOrder = 10;
                _itemChar.SR_Hand.sortingOrder = 10;
            }
        }
        else if (0 < value)
        {
            if (_headLooking == -1)
            {
                _headLooking = 1;
                Vector3 lc = Head.localScale;
                lc.x = Mathf.Abs(Head.localScale.x) * _headLooking;
                Head.localScale = lc;
                _itemWand._sprite.sortingOrder = 15;
                _itemChar.SR_Hand.sortingOrder = 15;
            }
        }
        else
        {
            if (_headLooking == -1)
            {
                _headLooking = 1;
                Vector3 lc = Head.localScale;
                lc.x = Mathf.Abs(Head.localScale.x) * _headLooking;
                Head.localScale = lc;
            }
        }

        // Tilt is largest mid-range and zero at the bounds: 0.5 gives 12.5 degrees, -0.5 gives
        // -12.5, ±1 gives 0 and 0 gives 25.
        value = (1 - Mathf.Abs(value)) * Mathf.Sign(value == 0 ? 1 : value);
        angle = value * headAngleToAdd;
        _headAngle = angle;
        Head.eulerAngles = new Vector3(
            0,
            0,
            angle
        );
    }
    public override void Hit(BulletHit hitPlace, ItemBullet itemBullet, int bulletID = -1)
    {
        // Bullets count only while the player is IDLE, so a scrolling, dying or dead player
        // ignores them.
        if (charState != CharState.IDLE)
        {
            return;
        }

        float manaValue = (ManaShieldPercent * PlayerManaMax);

        // The shield comes first. If mana covers its cost, the bullet ends as a wall hit and
        // health is untouched.
        if (Panel_PlayerMana.SubtractMana(manaValue))
        {
            Panel_PlayerMana.AnimateShield();
            ManagerSounds.PlayEffect2("fx_shielddefended");
            itemBullet.Hit(BulletHit.Wall);
            Item_Shield.Deffend();
            return;
        }
        // A false result from SubtractHealth is handled as death below.
        if (Panel_HealthBar.SubtractHealth(itemBullet.Power))
        {
            itemBullet.Hit(BulletHit.Body);
            return;
        }
        else
        {
            // In the tutorial a fatal hit changes nothing: state, bullet and panels stay as they
            // are.
            if (tutorialMode)
            {
                return;
            }
            charState = CharState.DYING;
            itemBullet.Hit(BulletHit.Bonus);
            Panel_PlayerMana.Hide();
            ManagerSounds.PlayEffect("kill");

            _itemWand.FadeOut();

            _itemChar.Blow_System.Activate();
            Particles_CharDeath.SetActive(true);
            // After 1.2 seconds in DYING, the player becomes DEAD, deactivates itself and reports
            // GameOver to the scene.
            ManagerTime.Instance.Delay(1.2f, () =>
            {
                charState = CharState.DEAD;
                this.gameObject.SetActive(false);
                SceneGame.Instance.CallBackPlayer("GameOver", string.Empty, null);
            });
        }
    }
    private void CallBackFinishSpell(BulletHit v, ItemBullet itemBullet)
    {
    }

    public void LoadChar(Chars charID)
    {

        dataChar = ManagerGame.Instance.GetCharByID(charID);
        // Character types other than these three leave bulletCollisionLayer unchanged.
        if (dataChar.CharType == CharTypes.Enemy_Boss || dataChar.CharType == CharTypes.Enemy_Minion)
        {
            bulletCollisionLayer = BulletCollisionLayer.Enemy;
        }
        else if (dataChar.CharType == CharTypes.Player)
        {
            bulletCollisionLayer = BulletCollisionLayer.Player;
        }
        var heroStats = ManagerGame.Instance.GetHeroStats(dataChar.StatsType);
        _dataHeroStats = DataHeroLiveStats.Create(heroStats);
        // The combined level is a 1-based index into the multiplier table. For example, level 2
        // plus 1 additional reads element 2. A total of 0, or one past the table's length, throws.
        int levelIndex = dataChar.Level + dataChar.LevelAdditional;
        float multiplier = ManagerGame.Instance.GameStats.arrayCharStatsMultiplier[levelIndex - 1];

        _dataHeroStats.MultiplyPower(multiplier);

        // Removing the old prefab and its cached hand transforms first keeps a reload from
        // stacking characters.
        if (_itemChar != null)
        {
            Destroy(_itemChar.gameObject);
            _itemChar = null;
            _trArm = null;
            _trWandPlace = null;
        }
        GameObject g = Resources.Load<GameObject>($"Chars/Game/Prefabs/ItemChar_{charID}");
        GameObject o = Instantiate(g, Content);

        _itemChar = o.GetComponent<ItemChar>();
        _itemChar.Init();
        Transform trPC = o.transform.Find("Point_Bottom");
        Point_Center = o.transform.Find("Point_Center");

        _itemChar.Blow_System.Init();

        Head = o.transform.Find("body").Find("Head");
        // Enlarges the prefab, then offsets it so Point_Bottom sits at Content's origin.
        // Point_Bottom at (0.5, -1) with a y scale of 1.22 puts the prefab at (-0.61, 1.22). The y
        // scale is used for both axes.
        o.transform.localScale = (o.transform.localScale * 1.22f);
        float localScaleY = o.transform.localScale.y;
        o.transform.localPosition = new Vector3(
            (trPC.localPosition.x * -1f) * localScaleY,
            (trPC.localPosition.y * -1f) * localScaleY,
            0
            );

        SetDirection(1);

        // The shield takes the same offset as the character body.
        Item_Shield.transform.localPosition = o.transform.localPosition;
        _trArm = o.transform.Find("body").Find("Hand_Right").Find("Hand");
        _trWandPlace = o.transform.Find("body").Find("Hand_Right").Find("Hand").Find("PointWand");
        return;

    }

    public void SetDirection(int direction)
    {
        if (_charDirection == direction)
        {
            return;
        }
        _charDirection = direction;
        // Only the sign of the x scale changes, and its size is kept.
        float absValue = Mathf.Abs(_itemChar.transform.localScale.x);

        _itemChar.transform.localScale = new Vector3(absValue * _charDirection, _itemChar.transform.localScale.y, _itemChar.transform.localScale.z);
    }
    public void UnloadAll()
    {
        // NONE matches no EnterFrame branch, and Hit, TouchDown and TouchUp all return early for
        // it.
        charState = CharState.NONE;
        if (_itemChar != null)
        {
            Destroy(_itemChar.gameObject);
            _itemChar = null;
            _trArm = null;
            _trWandPlace = null;
        }
        if (_itemWand != null)
        {
            Destroy(_itemWand.gameObject);
            _itemWand = null;
        }
        Item_Shield.Hide();
    }

    public void LoadWand(Wands wandID)
    {
        if (_itemWand != null)
        {
            Destroy(_itemWand.gameObject);
            _itemWand = null;
        }

        var wand = ManagerGame.Instance.GetWandByID(wandID);
        var wandStats = ManagerGame.Instance.GetWandStats(wand.StatsType);
        _dataWandStats = DataWandLiveStats.Create(wandStats);
        int levelIndex = wand.Level + wand.LevelAdditional;
        float multiplier = ManagerGame.Instance.GameStats.arrayCharStatsMultiplier[levelIndex - 1];

        _dataWandStats.MultiplyPower(multiplier);

        GameObject g = Resources.Load<GameObject>($"Wands/Game/Prefabs/Wand_{wandID}");
        // The wand goes under the hand that holds PointWand, so LoadChar must have run first.
        GameObject o = Instantiate(g, _trWandPlace.parent);
        _itemWand = o.GetComponent<ItemWand>();
        _itemWand.SetToPosition(_trWandPlace.position);
        _itemWand.SetState(WandState.LIGHT);

        _itemWand._sprite.sortingOrder = 15;

        // The inverse of the character's x scale cancels it, so the wand keeps its prefab size. A
        // character scale of 1.22 gives about 0.82.
        float s = 1 / _itemChar.transform.localScale.x;
        _itemWand.transform.localScale = new Vector3(s, s, 1);
    }
    public void LoadSpell(Spells spellID)
    {
        if (_itemSpell != null)
        {
            // Unsubscribing before Destroy keeps the discarded spell from holding this handler.
            _itemSpell.CallBackFinish -= CallBackFinishSpell;
            Destroy(_itemSpell.gameObject);
            _itemSpell = null;
        }

        var spell = ManagerGame.Instance.GetSpellByID(spellID);
        var spellStats = ManagerGame.Instance.GetSpellStats(spell.StatsType);
        _dataSpellStats = DataSpellLiveStats.Create(spellStats);
        int levelIndex = spell.Level + spell.LevelAdditional;
        float multiplier = ManagerGame.Instance.GameStats.arrayCharStatsMultiplier[levelIndex - 1];

        _dataSpellStats.MultiplyPower(multiplier);

        GameObject g = Resources.Load<GameObject>($"Spells/Game/Prefabs/ItemSpell_{spellID}");
        GameObject o = Instantiate(g);

        _itemSpell = o.GetComponent<ItemSpell>();
        _itemSpell.CallBackFinish += CallBackFinishSpell;
        _itemSpell.spellID = spellID;
        // Set before Init, because Init creates the pooled bullets and tags them with this type.
        _itemSpell.SetCharType(dataChar.CharType);
        _itemSpell.Init();
    }

    public void CallBackBoosts(Boosts boostID, BoostState state)
    {
        // Only SHIELD, BIGWAND and POWERSHOT react. Other boosts, and states other than ACTIVE and
        // PASSIVE, change nothing. PASSIVE sets the regen rate to 0 or turns frost off.
        if (state == BoostState.ACTIVE)
        {
            if (boostID == Boosts.SHIELD)
            {
                Panel_HealthBar.SetFillRate(ManagerGame.Instance.GameStats.boostHealthRegen);
            }
            else if (boostID == Boosts.BIGWAND)
            {
                _itemSpell.hasFrost = true;
            }
            else if (boostID == Boosts.POWERSHOT)
            {
                Panel_PlayerMana.SetFillRate(ManagerGame.Instance.GameStats.boostManaRegen);
            }
        }
        else if (state == BoostState.PASSIVE)
        {
            if (boostID == Boosts.SHIELD)
            {
                Panel_HealthBar.SetFillRate(0);
            }
            else if (boostID == Boosts.BIGWAND)
            {
                _itemSpell.hasFrost = false;
            }
            else if (boostID == Boosts.POWERSHOT)
            {
                Panel_PlayerMana.SetFillRate(0);
            }
        }
    }
    /// <summary>
    /// 1 or -1: the side the head faces now. It starts at 1, the unmirrored head.
    /// </summary>
    int _headLooking = 1;


}
