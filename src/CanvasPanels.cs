using UnityEngine;

/// <summary>
/// The canvas of the panels that any scene may open.
/// </summary>
public class CanvasPanels : MonoBehaviour
{
	private static CanvasPanels _instance = null;
	public static CanvasPanels Instance {
		get {
			return _instance;
		}
	}

	public PanelInAppPurchaseStatus Panel_InAppPurchaseStatus;

	void Awake()
	{
		_instance = this;
	}
}
