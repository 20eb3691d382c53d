/*
 * Name registry for screen objects; Awake also turns off multi-touch for the whole app.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class mored : MonoBehaviour
{
	public List<GameObject> mored_ha = new List<GameObject>();

	private void Awake()
	{
		Input.multiTouchEnabled = false;
	}

	/// <summary>
	/// Returns the last match in mored_ha, or null if there is none. Every entry needs a mored_
	/// component, or the lookup throws.
	/// </summary>
	public GameObject daryafte_mored(string nam_e_mored)
	{
		GameObject result = null;
		for (int i = 0; i < mored_ha.Count; i++)
		{
			if (mored_ha[i].GetComponent<mored_>().nam_e_mored == nam_e_mored)
			{
				result = mored_ha[i];
			}
		}
		return result;
	}
}
