// The game's enums. Members are written to the data file by name, so renaming one changes the data.
public enum Chars
{
	/// <summary>
	/// ManagerGame reads each charID with Enum.Parse, which is case-sensitive, so a name in the
	/// data that differs in case from these members stops the load with an exception.
	/// </summary>
	ron,
	luna,
	horace,
	nymphadora,
	dumbledore,
	seraphina,
	dobby,
	newt,
	hermione,
	minerva,
	snape,
	tina,
	harry,
	madeye,
	harryquidditch,
	hagrid,
	fleur,
	grindelwald,
	voldemort,
	malfoi,
	umbridge,
	bellatrix,
	quirrell,
	dementor,
	dementor2,
	dementor3,
	deatheater,
	deatheater2,
	deatheater3
}

/// <summary>
/// None is the first member, so it is the value of any Wands field that is never set.
/// </summary>
public enum Wands
{
	None,
	ron,
	fleurgreen,
	hagrid,
	luna,
	hermione,
	dobby,
	harry,
	newt,
	madeye,
	dumbledore,
	bellatrix,
	snape,
	fleur,
	minerva,
	voldemort,
	seraphina,
	grindelwald,
	malfoi,
	tina,
	umbridge,
	deatheater,
	quirrell
}

public enum Spells
{
	s04,
	s05,
	s06,
	s07,
	s08,
	s09,
	s10,
	s12,
	s13,
	s14,
	s15,
	s16,
	s17,
	s18
}

public enum Schools
{
	SCHOOL_1,
	SCHOOL_2,
	SCHOOL_3,
	SCHOOL_4
}

/// <summary>
/// ManagerGame keeps only Player chars in the shop list, so Enemy_Boss and Enemy_Minion chars are
/// never counted as new.
/// </summary>
public enum CharTypes
{
	Player,
	Enemy_Boss,
	Enemy_Minion
}

public enum CharStatsType
{
	Hero_Stat1,
	Hero_Stat2,
	Hero_Stat3,
	Hero_Stat4,
	Enemy_Stat1,
	Enemy_Stat2,
	Enemy_Stat3,
	Enemy_Stat4,
	Enemy_Stat5,
	Enemy_Stat6,
	Enemy_Stat7,
	Enemy_Stat8
}

public enum EnemySpawnType
{
	Spawn1,
	Spawn2,
	Spawn3,
	Spawn4,
	Spawn5,
	Spawn6
}

public enum Chests
{
	SILVER,
	GOLD,
	PURPLE,
	charactersspells,
	characters1,
	characters2,
	characterswands,
	spells2,
	spells1
}

public enum ChestType
{
	REGULAR,
	SPECIAL
}

public enum RewardTypes
{
	RandCoins,
	RandCrystals,
	Boost_BIGWAND,
	Boost_SHIELD,
	Boost_POWERSHOT,
	Boost_X2,
	RandWand,
	RandSpell,
	RandChar,
	ItemChar
}

public enum RewardValues
{
	NONE,
	Gold1,
	Gold2,
	Gold3,
	Crystal1,
	Crystal2,
	Crystal3,
	BIGWAND,
	SHIELD,
	POWERSHOT,
	X2,
	ron,
	dumbledore,
	minerva,
	hermione,
	harry,
	harryquidditch,
	hagrid
}

public enum WandState
{
	LIGHT
}

public enum ShopCoins
{
	COINS1,
	COINS2,
	COINS3
}

/// <summary>
/// DataPlayer.SetBoostState handles BIGWAND, SHIELD and POWERSHOT only and throws for X2.
/// </summary>
public enum Boosts
{
	X2,
	BIGWAND,
	SHIELD,
	POWERSHOT
}

public enum WandStatsType
{
	Stat1,
	Stat2,
	Stat3,
	Stat4
}

public enum SpellStatsType
{
	Stat1,
	Stat2,
	Stat3,
	Stat4
}

/// <summary>
/// ReadProduct starts each product as Closed and opens it only when its id is listed under "Main".
/// </summary>
public enum ProductStates
{
	Opened,
	Closed
}

public enum BoostState
{
	PASSIVE,
	ACTIVE
}

/// <summary>
/// SceneGame.Update handles input only in GAME, so NONE and GAME_OVER both ignore touches.
/// </summary>
public enum GameState
{
	NONE,
	GAME,
	GAME_OVER
}

public enum CharState
{
	NONE,
	IDLE,
	SCROLL,
	DYING,
	DEAD
}

public enum HandState
{
	NONE,
	TOUCH_UP,
	TARGETING,
	SHOOTING,
	SHOOT_END
}

public enum BulletCollisionLayer
{
	Player,
	Enemy
}

public enum BulletHit
{
	Body,
	Wall,
	Bonus
}

public enum BulletState
{
	PASSIVE,
	ACTIVE
}

public enum ShieldState
{
	PASSIVE,
	ACTIVE
}

/// <summary>
/// ManagerGame and ManagerPurchase both walk every member of this enum. InAppValue.GetInApp maps
/// every member other than the first two to the coins product.
/// </summary>
public enum InAppProduct
{
	REVIVE_PURCHASE1,
	REVIVE_PURCHASE2,
	REVIVE_PURCHASECOINS
}

public enum StandType
{
	Stand,
	Tower
}
