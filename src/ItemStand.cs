/*
 * Base for stands: Activate places the stand and records its height above the ManagerParams.YValue
 * line. The swing and hit hooks do nothing here, and subclasses override them.
 */
using UnityEngine;

public class ItemStand : MonoBehaviour
{
    public StandType standType;
    public Vector3 defaultPosition;
    protected float _height;
    protected float _xValue;
    public bool isStatic;

    public SpriteRenderer _spriteRenderer;
    public GameObject GO_Broom;

    public virtual void Activate(Vector3 position)
    {
        defaultPosition = position;
        transform.position = position;
        // Height is the absolute distance from that line. YValue -5 and a stand at y 3 give 8.
        _height = Mathf.Abs(ManagerParams.YValue - defaultPosition.y);
        _xValue = position.x;

        _spriteRenderer = GO_Broom.GetComponent<SpriteRenderer>();
        _spriteRenderer.color = Color.white;
    }
    public virtual void SwingOn()
    {

    }
    public virtual void SwingOff()
    {

    }
    public virtual void Hit()
    {

    }
    public float XValue { get { return _xValue; } }
    public virtual Vector3 TargetPoint { get { return transform.position; } }
    public virtual void SetXValue(float x)
    {
        // y and z come from the activation position. _xValue is not updated, so XValue still
        // returns the activation x.
        transform.position = new Vector3(x, defaultPosition.y, defaultPosition.z);
    }
    public float Height { get { return _height; } }

}
