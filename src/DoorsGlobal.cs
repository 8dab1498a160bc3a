using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The doors that close over the screen between scenes.
/// </summary>
public class DoorsGlobal : MonoBehaviour
{
	private static DoorsGlobal _instance = null;
	public static DoorsGlobal Instance {
		get {
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
	}

	public void CloseDoorsLoadMenu()
	{
		SceneManager.LoadScene("Menu");
	}
}
