/*
 * Holds one level's serialized data in marhale. darham_saz_ builds the scrambled letter string
 * that is stored back into marhale.hameye_kalamat_darham.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class level_ : MonoBehaviour
{
	[Serializable]
	public class level
	{
		public List<string> kalamat = new List<string>();

		public string rahnoma;

		public bool akhar;

		public bool mani_darad;

		[Multiline]
		public string zarbolmasal_;

		public int zarbolmasal_size;

		[Multiline]
		public string mani;

		public int mani_size;

		public string hameye_kalamat_darham;

		public int meghdare_jayeze;
	}

	public level marhale;

	/// <summary>
	/// Joins kalamat in order, then makes tedade_taviz random swaps of two character positions.
	/// When both picks land on the same index, the round still counts but changes nothing. For
	/// example, kalamat ["ab","cd"] gives "abcd", and swapping 0 and 3 gives "dbca".
	/// </summary>
	public void darham_saz_(int tedade_taviz)
	{
		string kalamat_e_peivaste = "";
		for (int i = 0; i < marhale.kalamat.Count; i++)
		{
			kalamat_e_peivaste += marhale.kalamat[i];
		}
		string darham = kalamat_e_peivaste;
		for (int j = 0; j < tedade_taviz; j++)
		{
			// The int overload of Random.Range excludes its upper bound, so indices fall in
			// 0..Length-1; an empty joined string makes darham[0] below throw.
			int shomare_aval = UnityEngine.Random.Range(0, kalamat_e_peivaste.Length);
			int shomare_dovom = UnityEngine.Random.Range(0, kalamat_e_peivaste.Length);
			// Both characters are read before any edit, so the second write uses the original
			// character from the first position.
			string harf_e_aval = darham[shomare_aval].ToString();
			string harf_e_dovom = darham[shomare_dovom].ToString();
			if (shomare_aval != shomare_dovom)
			{
				// Remove plus Insert at the same index replaces one character, so the length stays
				// fixed and shomare_dovom stays valid.
				darham = darham.Remove(shomare_aval, 1);
				darham = darham.Insert(shomare_aval, harf_e_dovom);
				darham = darham.Remove(shomare_dovom, 1);
				darham = darham.Insert(shomare_dovom, harf_e_aval);
			}
		}
		marhale.hameye_kalamat_darham = darham;
	}
}
