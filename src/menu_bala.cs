/*
 * Top bar with a sound toggle and a back button. The sound flag is a bool stored under "issoundon"
 * through PlayerPrefsX, with a default of true, and the button sprite shows it both at Awake and
 * after each toggle. Back picks a navigation transition by checking which screens from the mored
 * registry are active and fully shown. Back does nothing while back_disable is set or while the
 * "payam" panel's alpha is not 0.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class menu_bala : MonoBehaviour
{
	public Button back;

	public Button seda;

	public GameObject game_controller;

	public Sprite bi_seda;

	public Sprite ba_seda;

	public bool back_disable;

	private void Awake()
	{
		if (PlayerPrefsX.GetBool("issoundon", defaultValue: true))
		{
			seda.GetComponent<Image>().sprite = ba_seda;
		}
		if (!PlayerPrefsX.GetBool("issoundon", defaultValue: true))
		{
			seda.GetComponent<Image>().sprite = bi_seda;
		}
		seda.onClick.AddListener(delegate
		{
			// Reads the flag, inverts it and writes it back, then reads it again to choose the
			// sprite.
			PlayerPrefsX.SetBool("issoundon", !PlayerPrefsX.GetBool("issoundon", defaultValue: true));
			if (PlayerPrefsX.GetBool("issoundon", defaultValue: true))
			{
				seda.GetComponent<Image>().sprite = ba_seda;
			}
			if (!PlayerPrefsX.GetBool("issoundon", defaultValue: true))
			{
				seda.GetComponent<Image>().sprite = bi_seda;
			}
		});
		back.onClick.AddListener(delegate
		{
			// Alpha is compared exactly with 0f and 1f, so a press during a fade, when alpha is
			// between the two, is ignored.
			if (!back_disable && game_controller.GetComponent<mored>().daryafte_mored("payam").GetComponent<CanvasGroup>().alpha == 0f)
			{
				// These checks are separate ifs rather than else-ifs, so every screen that
				// qualifies fires its own transition.
				if (game_controller.GetComponent<mored>().daryafte_mored("bazi").activeInHierarchy && game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>().alpha == 1f && game_controller.GetComponent<mored>().daryafte_mored("bazi").GetComponent<CanvasGroup>().interactable)
				{
					game_controller.GetComponent<navigation>().anjam_e_navigation_("az marhale bargard be entekhabe marahel part 1");
				}
				if (game_controller.GetComponent<mored>().daryafte_mored("marahel").activeInHierarchy && game_controller.GetComponent<mored>().daryafte_mored("marahel").GetComponent<CanvasGroup>().alpha == 1f && game_controller.GetComponent<mored>().daryafte_mored("marahel").GetComponent<CanvasGroup>().interactable)
				{
					game_controller.GetComponent<navigation>().anjam_e_navigation_("az entekhabe marahel be safheye asli part 1");
				}
				// The forooshgah check does not test interactable. The screen underneath decides
				// where back returns to, and if both bazi and marahel are active, both transitions
				// run.
				if (game_controller.GetComponent<mored>().daryafte_mored("forooshgah").activeInHierarchy && game_controller.GetComponent<mored>().daryafte_mored("forooshgah").GetComponent<CanvasGroup>().alpha == 1f)
				{
					Debug.Log("a");
					if (game_controller.GetComponent<mored>().daryafte_mored("bazi").activeInHierarchy)
					{
						game_controller.GetComponent<navigation>().anjam_e_navigation_("az forooshgah bargard be bazi part 1");
					}
					if (game_controller.GetComponent<mored>().daryafte_mored("marahel").activeInHierarchy)
					{
						game_controller.GetComponent<navigation>().anjam_e_navigation_("az forooshgah bargard be marahel part 1");
					}
				}
			}
		});
	}
}
