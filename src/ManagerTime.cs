using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs actions after a delay in seconds, counted down in Update.
/// </summary>
public class ManagerTime : MonoBehaviour
{
	private static ManagerTime _instance = null;
	public static ManagerTime Instance {
		get {
			return _instance;
		}
	}

	readonly List<float> _arrayTimes = new List<float>();
	readonly List<Action> _arrayActions = new List<Action>();

	void Awake()
	{
		_instance = this;
	}

	public void Delay(float seconds, Action action)
	{
		_arrayTimes.Add(seconds);
		_arrayActions.Add(action);
	}

	void Update()
	{
		// Walks backwards so a removal does not shift delays still to be counted; an action that
		// adds a delay adds it at the end, where this frame's walk has already passed.
		for (int i = _arrayTimes.Count - 1; 0 <= i; i--) {
			_arrayTimes[i] -= Time.deltaTime;
			if (_arrayTimes[i] <= 0) {
				Action action = _arrayActions[i];
				_arrayTimes.RemoveAt(i);
				_arrayActions.RemoveAt(i);
				action();
			}
		}
	}
}
