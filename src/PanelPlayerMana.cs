using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Mana bar: spells and shield blocks take from it, and it regenerates at manaRegen per second plus
/// fillRate of the maximum per second. The shield mark shows what one block costs.
/// </summary>
public class PanelPlayerMana : MonoBehaviour
{
	public RectTransform ProgressLine;
	public RectTransform RT_ShieldMark;
	public Image IMG_Shield;

	public float manaMax = 0;
	public float manaValue = 0;
	public float manaRegen = 0;
	public float totalWidth = 0;
	public float fillRate = 0;
	public bool active = false;

	public void Activate()
	{
		active = true;
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		active = false;
		gameObject.SetActive(false);
	}

	public void FillMana(float mana, float manaRegen)
	{
		manaMax = mana;
		manaValue = mana;
		this.manaRegen = manaRegen;
		UpdateLine();
	}

	public void SetFillRate(float fillRate)
	{
		this.fillRate = fillRate;
	}

	public void SetShieldValue(float mana)
	{
		RT_ShieldMark.anchoredPosition = new Vector2(totalWidth * mana / manaMax, 0);
	}

	/// <summary>
	/// Returns false and changes nothing when less mana is left than asked.
	/// </summary>
	public bool SubtractMana(float mana)
	{
		if (manaValue < mana)
		{
			return false;
		}
		manaValue -= mana;
		UpdateLine();
		return true;
	}

	public void AnimateShield()
	{
		IMG_Shield.DOKill();
		IMG_Shield.color = new Color(1, 1, 1, 1);
		IMG_Shield.DOFade(0, 0.3f);
	}

	public void EnterFrame()
	{
		if (!active)
		{
			return;
		}
		manaValue += (manaRegen + fillRate * manaMax) * Time.deltaTime;
		if (manaMax < manaValue)
		{
			manaValue = manaMax;
		}
		UpdateLine();
	}

	void UpdateLine()
	{
		ProgressLine.sizeDelta = new Vector2(totalWidth * manaValue / manaMax, ProgressLine.sizeDelta.y);
	}
}
