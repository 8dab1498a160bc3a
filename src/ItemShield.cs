/*
 * Plays the shield block animation with DOTween and tracks whether the shield has come up. Init
 * hides every part and sets PASSIVE. Deffend restarts the whole timeline, and ShieldOn reports
 * ACTIVE.
 */
using UnityEngine;
using DG.Tweening;
public class ItemShield : MonoBehaviour
{

    public ShieldState shieldState;
    public SpriteRenderer Block_Text;
    public Transform Block_Tr;
    public SpriteRenderer Shield_Sprite;
    public Transform Shield_Tr;
    public float timeToShow;
    public float timeToHide;
    public float timeDeffending;


    public void Init()
    {
        Block_Tr.localScale = Vector3.zero;
        Shield_Sprite.color = new Color(1, 1, 1, 0);
        Shield_Tr.localScale = Vector3.zero;
        shieldState = ShieldState.PASSIVE;
        this.gameObject.SetActive(true);
    }
    public void Deffend()
    {
        // Killing running tweens first makes each new block restart the animation instead of
        // overlapping it.
        DOTween.Kill(Block_Tr);
        DOTween.Kill(Block_Text);
        Block_Text.color = new Color(1, 1, 1, 1);
        Block_Tr.localScale = Vector3.zero;

        DOTween.Kill(Shield_Tr);
        DOTween.Kill(Shield_Sprite);
        Shield_Sprite.color = new Color(1, 1, 1, 0);
        Shield_Tr.localScale = Vector3.zero;


        // Timeline: the shield grows and fades in over timeToShow. The block badge then pops in
        // over 0.08 with a bounce, and its text fades 0.35 later. The shield sprite fades out from
        // timeToShow + 0.15 over timeToHide.
        Sequence s = DOTween.Sequence();
        s.Insert(0, Shield_Tr.DOScale(1, timeToShow));
        s.Insert(0, Shield_Sprite.DOFade(1, timeToShow));
        s.Insert(timeToShow, Block_Tr.DOScale(1, 0.08f).SetEase(Ease.InBounce));
        s.Insert(timeToShow + 0.08f + 0.35f, Block_Text.DOFade(0, 0.1f));

        // Within this class, only Init sets the state back to PASSIVE.
        s.InsertCallback(timeToShow, () =>
        {
            shieldState = ShieldState.ACTIVE;
        });
        s.Insert(timeToShow + 0.15f, Shield_Sprite.DOFade(0, timeToHide).SetEase(Ease.InBounce));
    }
    void PopText()
    {
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
    public bool ShieldOn { get { return shieldState == ShieldState.ACTIVE; } }
}
