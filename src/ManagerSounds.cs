using UnityEngine;

/// <summary>
/// Plays the sound effects by clip name, on two sources so that two effects can overlap.
/// </summary>
public class ManagerSounds : MonoBehaviour
{
	private static ManagerSounds _instance = null;

	public AudioSource Source_Effect;
	public AudioSource Source_Effect2;

	void Awake()
	{
		_instance = this;
	}

	public static void PlayEffect(string clipName)
	{
		_instance.Source_Effect.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + clipName));
	}

	public static void PlayEffect2(string clipName)
	{
		_instance.Source_Effect2.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + clipName));
	}
}
