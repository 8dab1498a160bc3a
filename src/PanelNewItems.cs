/*
 * On every enable, shows the player level and the total of new characters, wands and spells, and
 * passes that total to the notification badge. Both buttons fire "ScaleOut", and the show-items
 * button also closes the doors to load the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelNewItems : MonoBehaviour
{
    [SerializeField]
    Text Text_Level;
    [SerializeField]
    Text Text_NewItemsAvailable;
    [SerializeField]
    NotificationItem notification;
    
    void OnEnable()
    {
        int sum = ManagerGame.Instance.NewChars + ManagerGame.Instance.NewWands + ManagerGame.Instance.NewSpells;
        Text_Level.text = ManagerGame.Instance.Player.Level.ToString();
        Text_NewItemsAvailable.text = sum + " NEW ITEMS ARE AVAILABLE";

        notification.SetValue(sum);
    }

    public void Trigger_ButtonClick_ShowNewItems()
    {
        GetComponent<Animator>().SetTrigger("ScaleOut");
        DoorsGlobal.Instance.CloseDoorsLoadMenu();
    }
    public void Trigger_ButtonClick_Close()
    {
        GetComponent<Animator>().SetTrigger("ScaleOut");
    }
}
