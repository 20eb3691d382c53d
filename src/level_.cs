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
	/// Joins all words and swaps tedade_taviz random pairs of characters, keeping the length and
	/// the letters. E.g. "ab"+"cd" gives "abcd", and swapping 0 and 3 gives "dbca".
	/// </summary>
	public void darham_saz_(int tedade_taviz)
	{
		string text = "";
		for (int i = 0; i < marhale.kalamat.Count; i++)
		{
			text += marhale.kalamat[i];
		}
		string text2 = text;
		for (int j = 0; j < tedade_taviz; j++)
		{
			// Range(int, int) excludes the maximum, so both indexes fall inside the string.
			int num = UnityEngine.Random.Range(0, text.Length);
			int num2 = UnityEngine.Random.Range(0, text.Length);
			string text3 = text2[num].ToString();
			string text4 = text2[num2].ToString();
			// A pair with equal indexes is skipped but still counts toward tedade_taviz.
			if (num != num2)
			{
				// Remove plus Insert at the same index replaces one character, so the length stays
				// fixed and num2 stays valid.
				text2 = text2.Remove(num, 1);
				text2 = text2.Insert(num, text4);
				text2 = text2.Remove(num2, 1);
				text2 = text2.Insert(num2, text3);
			}
		}
		marhale.hameye_kalamat_darham = text2;
	}
}
