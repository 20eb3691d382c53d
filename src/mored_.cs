/*
 * Holds only the name that mored.daryafte_mored matches against.
 */
using UnityEngine;
using UnityEngine.UI;

public class mored_ : MonoBehaviour
{
	public string nam_e_mored;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
