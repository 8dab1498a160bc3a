using UnityEngine;
using DG.Tweening;

/// <summary>
/// A chest on the level bar.
/// </summary>
public class ItemChestOnLine : MonoBehaviour
{
    public CanvasGroup canvasGroup;
    public Chests chestID;

    /// <summary>
    /// Shows the chest, also when the bar reuses a hidden one.
    /// </summary>
    public void SetChest(Chests chestID)
    {
        this.chestID = chestID;
        transform.DOKill();
        DOTween.Kill(canvasGroup);
        transform.localScale = new Vector3(1, 1, 1);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Pops up and back, and fades as a taken chest is drawn.
    /// </summary>
    public void TakeAnimation()
    {
        transform.DOScale(1.5f, 0.15f).SetLoops(2, LoopType.Yoyo);
        canvasGroup.DOFade(0.65f, 0.3f);
    }
}
