/*
 * Handles the Android back key each frame, looking up panels by name through mored and picking a
 * navigation step from which panels are active and fully visible. An open, closable message is
 * closed first. The screen checks run only when the message is fully hidden and the mani panel is
 * inactive, and the mani panel is handled on its own at the end.
 */
using UnityEngine;

public class back : MonoBehaviour

{
	public GameObject game_controller;

	/// <summary>
	/// When true, Escape is ignored entirely.
	/// </summary>
	public bool back_disable = false;

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !back_disable)
		{
			if (game_controller.GetComponent<mored>().daryafte_mored("payam").GetComponent<CanvasGroup>().alpha == 1 && game_controller.GetComponent<mored>().daryafte_mored("payam").GetComponent<payam_>().close.activeInHierarchy)
			{
				StartCoroutine(game_controller.GetComponent<mored>().daryafte_mored("payam").GetComponent<payam_>().bastan());
			}

			// Alpha must be exactly 0 here and exactly 1 above, so during a fade neither branch
			// runs and the key press is dropped.
			if (game_controller.GetComponent<mored>().daryafte_mored("payam").GetComponent<CanvasGroup>().alpha == 0 && 
				!game_controller.GetComponent<mored>().daryafte_mored("mani").activeInHierarchy)
			{
				if (game_controller.GetComponent<mored>().daryafte_mored("bazi").activeInHierarchy &&
					game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>().alpha == 1
					&& game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>().interactable
					&& !game_controller.GetComponent<mored>().daryafte_mored("barande").activeInHierarchy)
				{
					game_controller.GetComponent<navigation>().anjam_e_navigation_("az marhale bargard be entekhabe marahel part 1");
				}

				// Differs from the previous block only in barande being active, and that panel is
				// hidden before going back to level selection.
				if (game_controller.GetComponent<mored>().daryafte_mored("bazi").activeInHierarchy && 
					game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>().alpha == 1
					&& game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>().interactable
					&& game_controller.GetComponent<mored>().daryafte_mored("barande").activeInHierarchy)
				{
					game_controller.GetComponent<mored>().daryafte_mored("barande").SetActive(false);
					game_controller.GetComponent<navigation>().anjam_e_navigation_("az marhale bargard be entekhabe marahel part 1");
				}

				if (game_controller.GetComponent<mored>().daryafte_mored("marahel").activeInHierarchy && 
					game_controller.GetComponent<mored>().daryafte_mored("marahel").GetComponent<CanvasGroup>().alpha == 1 &&
					game_controller.GetComponent<mored>().daryafte_mored("marahel").GetComponent<CanvasGroup>().interactable)
				{
					game_controller.GetComponent<navigation>().anjam_e_navigation_("az entekhabe marahel be safheye asli part 1");
				}

				if (game_controller.GetComponent<mored>().daryafte_mored("forooshgah").activeInHierarchy
					&& game_controller.GetComponent<mored>().daryafte_mored("forooshgah").GetComponent<CanvasGroup>().alpha == 1)
				{
					// Returns to whichever screen lies under the store, and if both bazi and
					// marahel are active, both navigations are issued.
					if (game_controller.GetComponent<mored>().daryafte_mored("bazi").activeInHierarchy)
					{
						game_controller.GetComponent<navigation>().anjam_e_navigation_("az forooshgah bargard be bazi part 1");
					}

					if (game_controller.GetComponent<mored>().daryafte_mored("marahel").activeInHierarchy)
					{
						game_controller.GetComponent<navigation>().anjam_e_navigation_("az forooshgah bargard be marahel part 1");
					}
				}

				// On the menu, back opens a message with the khorooj key instead of navigating.
				if (game_controller.GetComponent<mored>().daryafte_mored("menu").activeInHierarchy && game_controller.GetComponent<mored>().daryafte_mored("menu").GetComponent<CanvasGroup>().alpha == 1)
				{
					StartCoroutine(game_controller.GetComponent<mored>().daryafte_mored("payam").GetComponent<payam_>().payam_nomayesh_bede("khorooj"));
				}
			}

			// Checked outside the message test, so this runs even while a message is showing.
			if (game_controller.GetComponent<mored>().daryafte_mored("mani").activeInHierarchy)
			{
				game_controller.GetComponent<navigation>().anjam_e_navigation_("bargard az mani");
			}
		}
	}
}
