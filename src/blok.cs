/*
 * Holds only an inspector-set block number, and its Unity callbacks are empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class blok : MonoBehaviour
{
	public int shomareye_blok;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
