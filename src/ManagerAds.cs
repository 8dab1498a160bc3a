using UnityEngine;

/// <summary>
/// Whether the game shows ads; it does until the player removes them.
/// </summary>
public class ManagerAds : MonoBehaviour
{
	private static ManagerAds _instance = null;
	public static ManagerAds Instance {
		get {
			return _instance;
		}
	}

	public bool adsOn = true;

	void Awake()
	{
		_instance = this;
	}
}
