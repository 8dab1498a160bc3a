using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The death burst: the pieces fly out from the model and fall, and Reset puts them back.
/// </summary>
public class ItemBlowSystem : MonoBehaviour
{
    public List<Transform> arrayPieces;
    public float speed = 4;
    public float gravity = 20;

    List<Vector3> _arrayPlaces;
    List<Vector3> _arrayVelocities;
    bool _active;

    public void Init()
    {
        _arrayPlaces = new List<Vector3>();
        _arrayVelocities = new List<Vector3>();
        for (int i = 0; i < arrayPieces.Count; i++)
        {
            _arrayPlaces.Add(arrayPieces[i].localPosition);
            _arrayVelocities.Add(Vector3.zero);
        }
    }

    /// <summary>
    /// Each piece flies away from the centre along its own place, and upwards.
    /// </summary>
    public void Activate()
    {
        _active = true;
        for (int i = 0; i < arrayPieces.Count; i++)
        {
            _arrayVelocities[i] = (_arrayPlaces[i] + new Vector3(0, 1, 0)) * speed;
        }
    }

    public void EnterFrame()
    {
        if (!_active)
        {
            return;
        }
        for (int i = 0; i < arrayPieces.Count; i++)
        {
            Vector3 velocity = _arrayVelocities[i];
            velocity.y -= gravity * Time.deltaTime;
            _arrayVelocities[i] = velocity;
            arrayPieces[i].localPosition = arrayPieces[i].localPosition + velocity * Time.deltaTime;
        }
    }

    public void Reset()
    {
        _active = false;
        for (int i = 0; i < arrayPieces.Count; i++)
        {
            arrayPieces[i].localPosition = _arrayPlaces[i];
        }
    }
}
