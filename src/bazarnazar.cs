/*
 * Opens the app's store review page, either through a Bazaar intent helper found by object name at
 * Start or through a myket URL.
 */
using UnityEngine;

public class bazarnazar : MonoBehaviour
{
	LunchBazaarIntents bazaar;

	private void Start()
	{
		bazaar = GameObject.Find("BazaarIntents").GetComponent<LunchBazaarIntents>();
	}

	private void Update()
	{
	}

	public void nazar()
	{
		bazaar.lunchBazaarComments("com.masal.dar.hajar");
	}

    public void RateUs()
    {
        Application.OpenURL("myket://comment?id=com.masal.dar.hajar");
    }
}
