using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

/// <summary>
/// Health bar with segment marks. Activate shows it and builds marks from the current healthMax and
/// totalWidth, so those must be set first. FillHealth sets max and current health. SubtractHealth
/// shrinks the bars at once and animates a damage trail. EnterFrame, called from outside each
/// frame, regenerates health by fillRate and redraws. SetFillRate switches the pulsing boost icon.
/// </summary>
public class PanelPlayerHealth : MonoBehaviour
{
	public RectTransform ProgressLine;
	public RectTransform ProgressLineYellow;
	public Image IMG_Progress_Main;
	public Image IMG_Progress_Main_Yellow;



	public List<RectTransform> arrayLines;
	public RectTransform Container_Lines;

	public RectTransform RT_ProgressDamageLine;
	public CanvasGroup CG_ProgressDamageLine;

	public Color mainBackColor;
	public Transform TR_Icon_Glow;

	public GameObject GO_Icon_HP;
	public GameObject GO_Icon_HP_Boost;
	public Image IMG_Icon_HP_Boost;

	public float healthMax = 0;
	public float healthValue = 0;
	public float totalWidth = 0;
	public float tipWidth = 0;
	public int lineCount = 0;
	public float fillRate = 0;
	public bool active = false;

	private bool _isGreen = false;

	public void Activate()
	{
		active = true;
		gameObject.SetActive(true);
		CreateLines();

		// Makes the next EnterFrame above 0.3 switch to the main image.
		_isGreen = false;
	}

	/// <summary>
	/// arrayLines[0] is the template mark and must be set. Marks added earlier stay in the list,
	/// hidden, and are used again before new copies are made.
	/// </summary>
	public void CreateLines()
	{
		RectTransform rectTransformHealth = arrayLines[0];
		// This local shadows the tipWidth field. It is converted to health units and padded by
		// 1.2.
		float tipWidth = rectTransformHealth.sizeDelta.x;

		tipWidth /= totalWidth;
		tipWidth *= healthMax;
		tipWidth *= 1.2f;


		// A mark is placed every SplitAmount of health. For example, with healthMax 250,
		// SplitAmount 50, totalWidth 500 and a mark width of 4: the padded width is 2.4, the count
		// is 5, and the remainder is 0 ≤ 2.4. So one mark is dropped, and 4 marks sit at 100, 200,
		// 300 and 400, with none at the end.
		lineCount = (int)(healthMax / ManagerGame.Instance.GameStats.SplitAmount);

		float lineDistanceStep = ManagerGame.Instance.GameStats.SplitAmount / healthMax;

		float remains = healthMax - ((int)ManagerGame.Instance.GameStats.SplitAmount * lineCount);
		if (remains <= tipWidth)
		{
			lineCount--;
		}


		// Hides every mark, including the template, before the needed ones are shown again.
		for (int i = 0; i < arrayLines.Count; i++)
		{
			arrayLines[i].gameObject.SetActive(false);
		}
		float stepLenght = lineDistanceStep * totalWidth;
		RectTransform rectTransform = rectTransformHealth;
		for (int i = 0; i < lineCount; i++)
		{
			if (arrayLines.Count <= i)
			{
				rectTransform = Instantiate(rectTransformHealth, Container_Lines);
				arrayLines.Add(rectTransform);
			}
			else
			{
				rectTransform = arrayLines[i];
			}
			rectTransform.anchoredPosition = new Vector2(stepLenght * (i + 1), 0);
			rectTransform.gameObject.SetActive(true);
		}
	}

	public void Hide()
	{
		active = false;
		gameObject.SetActive(false);
	}

	public void FillHealth(float health, float fillRate)
	{
		healthMax = health;
		healthValue = health;
		this.fillRate = fillRate;

		//progress
		float value = healthValue / healthMax;
		ProgressLine.sizeDelta = new Vector2(totalWidth * value, ProgressLine.sizeDelta.y);
		ProgressLineYellow.sizeDelta = new Vector2(totalWidth * value, ProgressLine.sizeDelta.y);

		CG_ProgressDamageLine.alpha = 0;
	}



	public void SetFillRate(float fillRate)
	{
		this.fillRate = fillRate;


		if (0 < this.fillRate)
		{
			GO_Icon_HP.SetActive(false);
			GO_Icon_HP_Boost.SetActive(true);
			// Kills the old pulse first so loops don't stack. A positive rate pulses the boost
			// icon's alpha to 0.3 and back every 0.5 seconds.
			IMG_Icon_HP_Boost.DOKill();
			IMG_Icon_HP_Boost.DOFade(0.3f, 0.5f).SetLoops(-1, LoopType.Yoyo);
		}
		else
		{
			GO_Icon_HP.SetActive(true);
			GO_Icon_HP_Boost.SetActive(false);
			IMG_Icon_HP_Boost.DOKill();
		}
	}


	public bool SubtractHealth(float health)
	{
		// A hit larger than the remaining health changes nothing and returns false.
		if (healthValue < health)
		{
			return false;
		}

		CG_ProgressDamageLine.alpha = 1;

		float value = healthValue / healthMax;
		float valueWidth = totalWidth * value;

		// For example, with max 100, value 80, width 400 and a hit of 30, the damage line goes
		// from 320 to 200.
		Vector2 valueFrom = new Vector2(valueWidth, RT_ProgressDamageLine.sizeDelta.y);

		healthValue -= health;
		value = healthValue / healthMax;
		float valueWidth2 = totalWidth * value;

		Vector2 valueTo = new Vector2(valueWidth2, RT_ProgressDamageLine.sizeDelta.y);

		RT_ProgressDamageLine.DOKill();
		RT_ProgressDamageLine.sizeDelta = valueFrom;

		Sequence sequence = DOTween.Sequence();
		// The main bars jump at once, while the damage trail waits 0.3 seconds and then shrinks
		// over 0.1 seconds.
		sequence.AppendInterval(0.3f);
		sequence.Append(RT_ProgressDamageLine.DOSizeDelta(valueTo, 0.1f));
		ProgressLine.sizeDelta = valueTo;
		ProgressLineYellow.sizeDelta = valueTo;
		return true;
	}
	public void EnterFrame()
	{
		if (!active)
		{
			return;
		}

		// fillRate is a fraction of max per second, so 0.05 restores 5% each second, capped at
		// max.
		healthValue += fillRate * healthMax * Time.deltaTime;
		if (healthMax < healthValue)
		{
			healthValue = healthMax;
		}
		
		float value = healthValue / healthMax;
		ProgressLine.sizeDelta = new Vector2(totalWidth * value, ProgressLine.sizeDelta.y);
		ProgressLineYellow.sizeDelta = new Vector2(totalWidth * value, ProgressLine.sizeDelta.y);

		// _isGreen makes the image swap happen only when the 0.3 threshold is crossed, not every
		// frame.
		if (0.3f < value)
		{
			if (!_isGreen)
			{
				IMG_Progress_Main.gameObject.SetActive(true);
				IMG_Progress_Main_Yellow.gameObject.SetActive(false);
				_isGreen = true;
			}
		}
		else
		{
			if (_isGreen)
			{
				IMG_Progress_Main.gameObject.SetActive(false);
				IMG_Progress_Main_Yellow.gameObject.SetActive(true);
				_isGreen = false;
			}
		}
	}
}
