using UnityEngine;

/// <summary>
/// The char model: its body sprites and the burst it falls apart in when it dies.
/// </summary>
public class ItemChar : MonoBehaviour
{
    public SpriteRenderer SR_Hand;
    public ItemBlowSystem Blow_System;

    /// <summary>
    /// A new model faces right, so the hand is drawn in front of the body.
    /// </summary>
    public void Init()
    {
        SR_Hand.sortingOrder = 15;
    }
}
