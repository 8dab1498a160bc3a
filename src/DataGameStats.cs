/*
 * Serializable container of game-wide settings: three float lists of multipliers for character
 * stats, costs and upgrade costs, plus single float values for movement, regen, player caps and
 * split amounts.
 */
using System.Collections.Generic;

[System.Serializable]
public class DataGameStats
{
	public List<float> arrayCharStatsMultiplier;
	public List<float> arrayCharCostsMultiplier;
	public List<float> arrayCharUpgradeCostsMultiplier;

	public float flyingSpeed;
	public float wandMoveSpeed;
	public float wandShootingSlowRate;
	public float wandAmplitude;
	public float charShootInterval;
	public float boostManaRegen;
	public float boostHealthRegen;

	public float MaxPlayerHealth;
	public float MaxPlayerMana;
	public float MaxManaRegen;
	public float MaxSpellDamage;

	public float SplitAmount;
	public float EnemySplitAmount;
}
