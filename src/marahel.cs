/*
 * Drives a paged level-select screen. majmooe_ha holds groups, and each group's nine dokme entries
 * are shown on the nine dokme_ha buttons. A button's vaziat is saved in ObscuredPrefs under
 * "group+button+vaziate_dokme", and the inspector value is used as the default. raftan_be_majmooe_
 * loads those states and redraws the buttons, zarbe_teke starts a level through levels and
 * navigation, and piroozi records a win and unlocks the next button.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class marahel : MonoBehaviour
{
	[Serializable]
	public class dokme
	{
		public string level_code;

		public int vaziat;

		public string sohbat;
	}

	[Serializable]
	public class majmooe
	{
		public string shakhsiat;

		public List<dokme> dokme_ha = new List<dokme>();
	}

	public GameObject game_controller;

	public List<Button> dokme_ha = new List<Button>();

	public Button baad;

	public Button ghabl;

	public int shomareye_majmooeye_faal;

	public int shomareye_majmooeye_nomayeshi;

	public List<majmooe> majmooe_ha = new List<majmooe>();

	public Text shakhsiat;

	private void Awake()
	{
		baad.onClick.AddListener(delegate
		{
			raftan_be_majmooe_(shomareye_majmooeye_nomayeshi + 1);
		});
		ghabl.onClick.AddListener(delegate
		{
			// ghabl is shown only when the index is above 0, so this click never asks for group
			// -1.
			raftan_be_majmooe_(shomareye_majmooeye_nomayeshi - 1);
		});
	}

	public void OnEnable()
	{
		// A saved group index past the end is clamped by raftan_be_majmooe_.
		raftan_be_majmooe_(ObscuredPrefs.GetInt("majmooe_ye_faal", 0));
		baad_va_ghabl_();
	}

	public void dokme_(int a)
	{
		zarbe_teke(a);
	}

	public void zarbe_teke(int shomare)
	{
		// Only states 1 and 2 start a level. last_level_code must be set before level_bede, which
		// loads that code, and navigation runs last.
		if (majmooe_ha[shomareye_majmooeye_nomayeshi].dokme_ha[shomare].vaziat > 0)
		{
			game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>()
				.last_level_code = majmooe_ha[shomareye_majmooeye_nomayeshi].dokme_ha[shomare].level_code;
			game_controller.GetComponent<mored>().daryafte_mored("levels").GetComponent<levels>()
				.level_bede();
			game_controller.GetComponent<navigation>().anjam_e_navigation_("az entekhabe marahel be marhale part 1");
		}
	}

	public void zakhireye_shomareye_akharin_majmooe_faal(int shomare)
	{
		ObscuredPrefs.SetInt("majmooe_ye_faal", shomare);
	}

	public int daryafte_vaziate_dokme(int shomareye_dokme, int shomareye_majmooe)
	{
		// Group 2, button 5 reads the key "2+5+vaziate_dokme".
		return ObscuredPrefs.GetInt(shomareye_majmooe + "+" + shomareye_dokme + "+vaziate_dokme", majmooe_ha[shomareye_majmooe].dokme_ha[shomareye_dokme].vaziat);
	}

	public void raftan_be_majmooe_(int shomareye_majmooe)
	{
		// An index past the end steps down one at a time; with 3 groups, 5 becomes 4, then 3, then
		// 2.
		if (shomareye_majmooe > majmooe_ha.Count - 1)
		{
			raftan_be_majmooe_(shomareye_majmooe - 1);
			return;
		}
		shomareye_majmooeye_nomayeshi = shomareye_majmooe;
		shakhsiat.text = majmooe_ha[shomareye_majmooeye_nomayeshi].shakhsiat;
		// Each group needs at least nine dokme entries, and dokme_ha needs at least nine buttons,
		// or the indexing throws.
		for (int i = 0; i < 9; i++)
		{
			majmooe_ha[shomareye_majmooe].dokme_ha[i].vaziat = daryafte_vaziate_dokme(i, shomareye_majmooe);
		}
		for (int j = 0; j < 9; j++)
		{
			// Labels number levels across groups; group 1, button 0 shows 1*9+0+1 = 10.
			dokme_ha[j].transform.Find("Text").GetComponent<Text>().text = (shomareye_majmooe * 9 + j + 1).ToString();
			// Any state other than 0, 1 or 2 leaves both children as they were from the previous
			// display.
			if (majmooe_ha[shomareye_majmooe].dokme_ha[j].vaziat == 0)
			{
				dokme_ha[j].transform.Find("ghofl").gameObject.SetActive(true);
				dokme_ha[j].transform.Find("star").gameObject.SetActive(false);
			}
			if (majmooe_ha[shomareye_majmooe].dokme_ha[j].vaziat == 1)
			{
				dokme_ha[j].transform.Find("ghofl").gameObject.SetActive(false);
				dokme_ha[j].transform.Find("star").gameObject.SetActive(false);
			}
			if (majmooe_ha[shomareye_majmooe].dokme_ha[j].vaziat == 2)
			{
				dokme_ha[j].transform.Find("ghofl").gameObject.SetActive(false);
				dokme_ha[j].transform.Find("star").gameObject.SetActive(true);
			}
		}
		baad_va_ghabl_();
	}

	/// <summary>
	/// Marks the first matching level whose stored state is 1 as done and unlocks the next.
	/// Replaying a level stored as 2 changes nothing. peida_shod stops any later match.
	/// </summary>
	public void piroozi(string level_code)
	{
		bool peida_shod = false;
		for (int i = 0; i < majmooe_ha.Count; i++)
		{
			for (int j = 0; j < majmooe_ha[i].dokme_ha.Count; j++)
			{
				if (peida_shod || majmooe_ha[i].dokme_ha[j].level_code != level_code || ObscuredPrefs.GetInt(i + "+" + j + "+vaziate_dokme", majmooe_ha[i].dokme_ha[j].vaziat) != 1)
				{
					continue;
				}
				ObscuredPrefs.SetInt(i + "+" + j + "+vaziate_dokme", 2);
				peida_shod = true;
				// The index 8 matches the nine buttons per group. The last button unlocks button 0
				// of group i+1 and saves i+1 as the active group, even for the last group;
				// raftan_be_majmooe_ then clamps that index.
				if (j < 8)
				{
					ObscuredPrefs.SetInt(i + "+" + (j + 1) + "+vaziate_dokme", 1);
				}
				if (j == 8)
				{
					ObscuredPrefs.SetInt((i + 1) + "+" + 0 + "+vaziate_dokme", 1);
					ObscuredPrefs.SetInt("majmooe_ye_faal", i + 1);
				}
			}
		}
	}

	public void baad_va_ghabl_()
	{
		// Both buttons are hidden first and then shown by bounds, so a single group shows neither
		// button.
		ghabl.gameObject.SetActive(false);
		baad.gameObject.SetActive(false);
		if (shomareye_majmooeye_nomayeshi > 0)
		{
			ghabl.gameObject.SetActive(true);
		}
		if (shomareye_majmooeye_nomayeshi < majmooe_ha.Count - 1)
		{
			baad.gameObject.SetActive(true);
		}
	}
}
