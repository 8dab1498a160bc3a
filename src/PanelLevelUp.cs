/*
 * Shows a level-up popup. Activate sets the level text, shows the content, fires "Show" and calls
 * Hide after 3.5 seconds. Hide fires "Hide" and starts a coroutine that checks each frame until
 * layer 0 settles in the "LevelUp_Hide" state, then disables the content.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
public class PanelLevelUp : MonoBehaviour
{
	public Animator animatorPanelLevelUp;
	public GameObject GO_Content;
	public GameObject Image_Glow;
	public GameObject Text_LevelUp;
	public GameObject LevelItem;
	public Text Text_Level;

	void Awake()
	{
		GO_Content.SetActive(false);
	}
	public void Activate(int level)
	{
		Text_Level.text = level.ToString();
		GO_Content.SetActive(true);
		animatorPanelLevelUp.SetTrigger("Show");

		ManagerTime.Instance.Delay(3.5f, () =>
		{
			Hide();
		});
	}
	public void Hide()
	{
		animatorPanelLevelUp.SetTrigger("Hide");
		StartCoroutine(DisablePanelDeleyed());
	}

	IEnumerator DisablePanelDeleyed()
	{
		bool closedStateReached = false;
		bool wantToClose = true;
		while (!closedStateReached && wantToClose)
		{
			// Only checked outside transitions, so the content isn't disabled mid-blend.
			if (!animatorPanelLevelUp.IsInTransition(0))
			{
				closedStateReached = animatorPanelLevelUp.GetCurrentAnimatorStateInfo(0).IsName("LevelUp_Hide");
			}

			yield return new WaitForEndOfFrame();
		}

		if (wantToClose)
		{
			GO_Content.SetActive(false);
		}
	}
}
