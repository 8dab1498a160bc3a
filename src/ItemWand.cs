using UnityEngine;
using DG.Tweening;

/// <summary>
/// The wand in the player's hand; spells leave it at PointTarget.
/// </summary>
public class ItemWand : MonoBehaviour
{
    public SpriteRenderer _sprite;
    public Transform PointTarget;
    public WandState wandState;

    public void Show()
    {
        DOTween.Kill(_sprite);
        _sprite.color = Color.white;
        gameObject.SetActive(true);
    }

    public void SetToPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void SetState(WandState state)
    {
        wandState = state;
    }

    public void FadeOut()
    {
        DOTween.Kill(_sprite);
        _sprite.DOFade(0, 0.3f);
    }
}
