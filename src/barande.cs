/*
 * Drives the win panel: Awake wires its three buttons, and daryafte_jayeze fills the proverb,
 * meaning and reward texts for the level that levels reports as current. A level's reward is shown
 * only the first time, which is tracked by a PlayerPrefsX flag keyed on last_level_code. Whichever
 * button leaves the panel adds the integer in the reward text to the score through emtiaz.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class barande : MonoBehaviour
{
	public GameObject game_controller;

	public Button marhale_y_e_jadid;

	public Button mani_b;

	public Button close;

	public Text barande_shodi;

	public Text jayeze;

	public Text titre_jayeze;

	public Text zarbolmasal;

	public Text mani;

	private void Awake()
	{
		close.onClick.AddListener(() =>
		{
			game_controller.GetComponent<navigation>().anjam_e_navigation_("bargard be entekhabe marahel");
			// int.Parse throws if the reward text is not an integer, and after a repeat win the
			// text is 0 so nothing is added.
			game_controller.GetComponent<emtiaz>().emtiaz_adad_meghdare_taghiir_v(int.Parse(jayeze.text));
		});

		marhale_y_e_jadid.onClick.AddListener(() =>
		{
			// Advances the level first, so the checks below read the new last_level_code.
			game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().level_baadi();

			// Codes with remainder 1 after division by 9 end a group: for 10, 10 % 9 = 1 goes back
			// to level selection, while 11 gives 2 and loads the next level. The empty check runs
			// first, so int.Parse never sees an empty string.
			if (game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code != ""
				&& int.Parse(game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code) % 9 != 1)
			{
				game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().level_bede();
				game_controller.GetComponent<navigation>().anjam_e_navigation_("marhaleye baad");
				game_controller.GetComponent<emtiaz>().emtiaz_adad_meghdare_taghiir_v(int.Parse(jayeze.text));
			}

			if (game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code == ""
				|| int.Parse(game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code) % 9 == 1)
			{
				game_controller.GetComponent<navigation>().anjam_e_navigation_("bargard be entekhabe marahel");
				game_controller.GetComponent<emtiaz>().emtiaz_adad_meghdare_taghiir_v(int.Parse(jayeze.text));
			}
		});

		mani_b.onClick.AddListener(() =>
		{
			game_controller.GetComponent<navigation>().anjam_e_navigation_("boro be mani");
		});
	}

	public void daryafte_jayeze()
	{
		zarbolmasal.text = game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().zarbolmasal_e_level();
		zarbolmasal.fontSize = game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().size_zarbolmasal_e_level();
		mani.text = game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().mani_e_level();
		mani.fontSize = game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().size_mani_e_level();
		game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().mani_darad();
		game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().mani_darad();

		if (PlayerPrefsX.GetBool(game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code + "jayeze_daryaft_shode"))
		{
			titre_jayeze.gameObject.SetActive(false);
			jayeze.gameObject.SetActive(false);
			// Zero keeps the button handlers' parse valid while adding nothing.
			jayeze.text = "0";
		}

		if (!PlayerPrefsX.GetBool(game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code + "jayeze_daryaft_shode"))
		{
			titre_jayeze.gameObject.SetActive(true);
			jayeze.gameObject.SetActive(true);
			int jayeze_ = game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().jayeze_y_e_level();
			jayeze.text = jayeze_.ToString();
			// The flag is saved when the reward is displayed, not when a button is pressed.
			PlayerPrefsX.SetBool(game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>().last_level_code + "jayeze_daryaft_shode", true);
		}
	}

	private void OnEnable()
	{
	}
}
