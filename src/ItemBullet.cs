using UnityEngine;

/// <summary>
/// One spell shot: it flies along its angle until it hits or leaves the screen, then waits in its
/// spell's pool.
/// </summary>
public class ItemBullet : MonoBehaviour
{
    public int bulletID;
    public bool hasFrost;
    public BulletState state;
    public CharTypes charType;

    float _angle;
    float _power;
    float _speed;
    float _distance;

    public void SetCharID(CharTypes charType)
    {
        this.charType = charType;
    }

    public void Activate(float angle, float power, Vector3 position, Spells spellID, float speed, bool miss)
    {
        _angle = angle;
        _power = power;
        _speed = speed;
        _distance = 0;
        transform.position = position;
        transform.localEulerAngles = new Vector3(0, 0, angle);
        state = BulletState.ACTIVE;
        gameObject.SetActive(true);
    }

    public void EnterFrame()
    {
        if (state != BulletState.ACTIVE)
        {
            return;
        }
        float s = _speed * Time.deltaTime;
        transform.position = transform.position + new Vector3(Mathf.Cos(_angle * Mathf.Deg2Rad), Mathf.Sin(_angle * Mathf.Deg2Rad), 0) * s;
        // Off screen once it has flown the screen's width from where it was shot.
        _distance += s;
        if (ManagerParams.CameraHalfWidth * 2 < _distance)
        {
            Disable();
        }
    }

    public void Hit(BulletHit hitPlace)
    {
        Disable();
    }

    public void Disable()
    {
        state = BulletState.PASSIVE;
        gameObject.SetActive(false);
    }

    public float Power { get { return _power; } }
}
