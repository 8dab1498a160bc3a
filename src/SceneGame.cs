using UnityEngine;

/// <summary>
/// The battle scene: loads the player, turns touches into aiming and shooting, and ends the game
/// when the player reports its death.
/// </summary>
public class SceneGame : MonoBehaviour
{
	private static SceneGame _instance = null;
	public static SceneGame Instance {
		get {
			return _instance;
		}
	}

	public static GameState gameState = GameState.NONE;
	public static float GameSpeed = 1;

	public Chars charID;
	public Wands wandID;
	public Spells spellID;
	public Vector3 startPosition;
	public PanelNotEnoughCoins Panel_NotEnoughCoins;

	void Awake()
	{
		_instance = this;
	}

	void Start()
	{
		ItemPlayer.Instance.SetData(charID, wandID, spellID);
		ItemPlayer.Instance.Activate(startPosition);
		gameState = GameState.GAME;
	}

	void Update()
	{
		if (gameState != GameState.GAME) {
			return;
		}
		if (Input.GetMouseButtonDown(0)) {
			ItemPlayer.Instance.SetArmAngle(Input.mousePosition);
			ItemPlayer.Instance.TouchDown(0);
		} else if (Input.GetMouseButton(0)) {
			ItemPlayer.Instance.SetArmAngle(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0)) {
			ItemPlayer.Instance.TouchUp();
		}
		ItemPlayer.Instance.EnterFrame(Time.deltaTime);
	}

	/// <summary>
	/// At game over the revive offer opens.
	/// </summary>
	public void CallBackPlayer(string action, string value, object data)
	{
		if (action == "GameOver") {
			gameState = GameState.GAME_OVER;
			Panel_NotEnoughCoins.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Back to the game where the player fell: an x of -1000 keeps its position.
	/// </summary>
	public void Revive()
	{
		gameState = GameState.GAME;
		ItemPlayer.Instance.Activate(new Vector3(-1000, 0, 0));
	}
}
