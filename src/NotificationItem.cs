using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A badge with a count; hidden while the count is 0.
/// </summary>
public class NotificationItem : MonoBehaviour
{
    public Text Text_Value;

    public void SetValue(int value)
    {
        Text_Value.text = value.ToString();
        gameObject.SetActive(0 < value);
    }
}
