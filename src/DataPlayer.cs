using System;

/// <summary>
/// The player's progress and boosts; callBackBoosts hears every change of a boost's state.
/// </summary>
[Serializable]
public class DataPlayer
{
	public int Level = 1;
	public DataBoost dataBoostBigWand;
	public DataBoost dataBoostShield;
	public DataBoost dataBoostPowerShot;
	public Action<Boosts, BoostState> callBackBoosts;

	public static DataPlayer Create()
	{
		DataPlayer dataPlayer = new DataPlayer();

		dataPlayer.dataBoostBigWand = DataBoost.Create(Boosts.BIGWAND);
		dataPlayer.dataBoostShield = DataBoost.Create(Boosts.SHIELD);
		dataPlayer.dataBoostPowerShot = DataBoost.Create(Boosts.POWERSHOT);

		return dataPlayer;
	}

	/// <summary>
	/// Changes the state of one of the three battle boosts and tells the listeners.
	/// </summary>
	public void SetBoostState(Boosts boostID, BoostState state)
	{
		DataBoost dataBoost = boostID switch
		{
			Boosts.BIGWAND => dataBoostBigWand,
			Boosts.SHIELD => dataBoostShield,
			Boosts.POWERSHOT => dataBoostPowerShot,
			_ => throw new ArgumentOutOfRangeException(nameof(boostID)),
		};
		dataBoost.State = state;
		callBackBoosts?.Invoke(boostID, state);
	}
}

/// <summary>
/// One of the player's battle boosts; it starts passive.
/// </summary>
[Serializable]
public class DataBoost
{
	public Boosts BoostID;
	public BoostState State;

	public static DataBoost Create(Boosts boostID)
	{
		DataBoost dataBoost = new DataBoost();

		dataBoost.BoostID = boostID;
		dataBoost.State = BoostState.PASSIVE;

		return dataBoost;
	}
}
