/*
 * Open records the outcome, chooses one of three fixed messages and shows the panel. Any state
 * that is neither Successful nor NoConnection shows the failure text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells the player how a purchase ended.
/// </summary>
public class PanelInAppPurchaseStatus : MonoBehaviour
{
	public enum EState
	{
		Successful,
		NoConnection,
		Failed
	}

	public Text Text_Message;
	public EState state;

	public void Open(EState state)
	{
		this.state = state;
		if (state == EState.Successful) {
			Text_Message.text = "PURCHASE SUCCESSFUL";
		} else if (state == EState.NoConnection) {
			Text_Message.text = "NO INTERNET CONNECTION";
		} else {
			Text_Message.text = "PURCHASE FAILED";
		}
		gameObject.SetActive(true);
	}
}
