using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class LunchBazaarIntents : MonoBehaviour
{
	/// <summary>
	/// Asks the Java class BazarIntent to open the store page for bundleIdentifier, passing the
	/// current Unity activity. Any failure is swallowed, so off Android or without the plugin
	/// nothing happens.
	/// </summary>
	public void lunchBazaarComments(string bundleIdentifier)
	{
		try
		{
			// The using blocks release each Java reference once the call is done.
			using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject @static = javaClass.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.csi.bazarintent.BazarIntent"))
					{
						androidJavaClass.CallStatic("openInBazar", new object[2] { @static, bundleIdentifier });
					}
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Same pattern, opening the developer's app list.
	/// </summary>
	public void lunchBazaarProducts(string developerId)
	{
		try
		{
			using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject @static = javaClass.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.csi.bazarintent.BazarIntent"))
					{
						androidJavaClass.CallStatic("openSpecificDeveloperAppsInBazar", new object[2] { @static, developerId });
					}
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Same pattern, opening the app's own page.
	/// </summary>
	public void lunchBazaarApp(string bundleIdentifier)
	{
		try
		{
			using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject @static = javaClass.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.csi.bazarintent.BazarIntent"))
					{
						androidJavaClass.CallStatic("openSpecificAppPageInBazar", new object[2] { @static, bundleIdentifier });
					}
				}
			}
		}
		catch
		{
		}
	}
}
