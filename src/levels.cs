/*
 * Acts as the cursor over level prefabs. last_level_code is a path under Resources, and each
 * getter reloads that prefab and returns one field of its level_ data. level_baadi moves the code
 * forward. level_bede copies the current level into the kaghaz object that is found through the
 * mored registry on game_controller. A code that matches no resource makes Resources.Load return
 * null, and the following GetComponent call then throws.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class levels : MonoBehaviour
{
	public GameObject game_controller;

	public GameObject level;

	public string last_level_code;

	public int jayeze_y_e_level()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		return level.GetComponent<level_>().marhale.meghdare_jayeze;
	}

	public string zarbolmasal_e_level()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		return level.GetComponent<level_>().marhale.zarbolmasal_;
	}

	public int size_zarbolmasal_e_level()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		return level.GetComponent<level_>().marhale.zarbolmasal_size;
	}

	public string mani_e_level()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		return level.GetComponent<level_>().marhale.mani;
	}

	public int size_mani_e_level()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		return level.GetComponent<level_>().marhale.mani_size;
	}

	public bool mani_darad()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		return level.GetComponent<level_>().marhale.mani_darad;
	}

	/// <summary>
	/// A prefab named "12" that is not flagged akhar gives the code "13". A prefab flagged akhar
	/// clears the code to "". A name that is not numeric makes Convert.ToInt32 throw
	/// FormatException.
	/// </summary>
	public void level_baadi()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		if (!level.GetComponent<level_>().marhale.akhar)
		{
			last_level_code = (Convert.ToInt32(level.name) + 1).ToString();
		}
		if (level.GetComponent<level_>().marhale.akhar)
		{
			last_level_code = "";
		}
	}

	/// <summary>
	/// The kaghaz lists are cleared first so that entries from the previous level do not remain.
	/// Only kalamat, rahnoma, level_code and kalameye_darham are refilled here.
	/// </summary>
	public void level_bede()
	{
		level = Resources.Load(last_level_code, typeof(GameObject)) as GameObject;
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.kalamat.Clear();
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.kalamate_pishnahadie_hint_letter.Clear();
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.darham.Clear();
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().blok_ha.Clear();
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().radif_ha.Clear();
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.level_code = last_level_code;
		// This copies the scrambled string already stored on the prefab, because darham_saz_ is
		// not called on this path.
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.kalameye_darham = level.GetComponent<level_>().marhale.hameye_kalamat_darham;
		for (int i = 0; i < level.GetComponent<level_>().marhale.kalamat.Count; i++)
		{
			// Strings are added one at a time, so kaghaz gets its own list and does not share the
			// prefab's list.
			game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.kalamat.Add(level.GetComponent<level_>().marhale.kalamat[i]);
		}
		game_controller.GetComponent<mored>().daryafte_mored("kaghaz").GetComponent<kaghaz>().level.rahnoma = level.GetComponent<level_>().marhale.rahnoma;
	}
}
