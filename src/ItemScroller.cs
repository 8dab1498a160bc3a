/*
 * Moves a transform right by a set distance at a set speed, one EnterFrame at a time. state is 1
 * while moving and 0 once the distance is covered.
 */
using UnityEngine;

public class ItemScroller : MonoBehaviour
{
    public int state;
    public Transform tr;
    float _scrollValue;
    float _speed;

    public float xValue;
    public float yValue;

    public void SetPosition(float x, float y, float z)
    {
        state = 0;
        xValue = x;
        yValue = y;
        tr.position = new Vector3(xValue, yValue, z);
    }

    public void ScrollBy(float value, float speed)
    {
        _scrollValue = value;
        _speed = speed;
        state = 1;
    }

    public void EnterFrame()
    {
        if (state == 1)
        {
            float s = _speed * Time.deltaTime;
            _scrollValue -= s;
            if (_scrollValue < 0)
            {
                // Trims the last step. With 0.2 left and a step of 0.5, the object moves 0.2 and
                // stops exactly at the target.
                s += _scrollValue;
                _scrollValue = 0;
                state = 0;
            }
            xValue += s;
            tr.position = new Vector3(xValue, yValue, tr.position.z);
        }
    }

}
