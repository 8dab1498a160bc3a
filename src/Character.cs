using UnityEngine;

/// <summary>
/// Base of the fighters: the char model, wand and spell loaded into it, its shield, and where it
/// stands and faces.
/// </summary>
public abstract class Character : MonoBehaviour
{
    public CharState charState;
    public DataChar dataChar;
    public BulletCollisionLayer bulletCollisionLayer;
    public ItemChar _itemChar;
    public ItemWand _itemWand;
    public ItemSpell _itemSpell;
    public ItemShield Item_Shield;
    public Transform Point_Center;

    protected float _xValue;
    protected float _yValue;
    protected int _charDirection;

    public abstract void Activate(Vector3 position);
    public abstract void EnterFrame(float v, bool shoot = true);
    public abstract void Hit(BulletHit hitPlace, ItemBullet itemBullet, int bulletID = -1);
}
