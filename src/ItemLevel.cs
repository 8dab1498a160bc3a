using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A level number at one end of the level bar.
/// </summary>
public class ItemLevel : MonoBehaviour
{
    public Text Text_Level;

    public void SetLevel(int level)
    {
        Text_Level.text = level.ToString();
    }

    /// <summary>
    /// Animation 1 pops the number up and back.
    /// </summary>
    public void Animate(int anim)
    {
        if (anim == 1)
        {
            transform.DOKill();
            transform.localScale = new Vector3(1, 1, 1);
            Sequence sequence = DOTween.Sequence();
            sequence.Append(transform.DOScale(1.3f, 0.15f));
            sequence.Append(transform.DOScale(1f, 0.15f));
        }
    }
}
