/*
 * Wires the close button in Awake to run the "bargard az mani" transition through navigation.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class mani : MonoBehaviour
{
	public GameObject game_controller;

	public Button close;

	private void Awake()
	{
		close.onClick.AddListener(delegate
		{
			game_controller.GetComponent<navigation>().anjam_e_navigation_("bargard az mani");
		});
	}

	private void Update()
	{
	}
}
