/*
 * A tower stand that stretches its column from the top down toward the ManagerParams.YValue line
 * and moves its bottom piece to the column's end. Unlike the base Activate, it leaves the broom
 * sprite alone.
 */
using UnityEngine;

public class ItemStandTower : ItemStand
{
    public Transform Top;
    public Transform Ring;
    public SpriteRenderer Column;
    public Transform Bottom;
    public float columnYCut;
    public override void Activate(Vector3 position)
    {
        defaultPosition = position;
        transform.position = position;
        _height = Mathf.Abs(ManagerParams.YValue - defaultPosition.y);
        _xValue = position.x;
        // Example: YValue -5 and position y 3 give 8. A column local y of -1 leaves 7, and a
        // columnYCut of 0.5 leaves 6.5, so the bottom sits at -(1 + 6.5) = -7.5.
        _height -= Mathf.Abs(Column.transform.localPosition.y);
        _height -= columnYCut;
        Column.size = new Vector2(Column.size.x, _height);
        Bottom.localPosition = new Vector3(Bottom.localPosition.x, -(Mathf.Abs(Column.transform.localPosition.y) + _height), 0);
    }


    public override void Hit()
    {
    }
    public override Vector3 TargetPoint
    {
        get
        {
            return transform.position;
        }
    }
    public override void SetXValue(float x)
    {
        transform.position = new Vector3(x, defaultPosition.y, defaultPosition.z);
    }
}
