/*
 * Main menu script whose only action is to run the "az safheye asli be entekhabe marahel part 1"
 * transition when shoroo is clicked; Start and Update are empty.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class menu : MonoBehaviour
{
	public GameObject game_controller;

	public Text onvan;

	public Button shoroo;

	private void Awake()
	{
		shoroo.onClick.AddListener(delegate
		{
			game_controller.GetComponent<navigation>().anjam_e_navigation_("az safheye asli be entekhabe marahel part 1");
		});
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
