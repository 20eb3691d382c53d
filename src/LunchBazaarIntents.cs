/*
 * Each public method opens a page through a static method of a Java class that is loaded by name.
 * The Unity player's current Android activity and the given string are passed to that method. The
 * three methods differ only in which static method they call. The using blocks release the JNI
 * wrappers in reverse order. Any exception raised while loading the class or making the call is
 * caught and ignored, so the caller gets no sign that it failed.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class LunchBazaarIntents : MonoBehaviour
{
	public void lunchBazaarComments(string bundleIdentifier)
	{
		try
		{
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaClass bazarIntent = new AndroidJavaClass("com.csi.bazarintent.BazarIntent"))
					{
						// The activity comes first in the argument list, so the Java side receives
						// the context it launches from.
						bazarIntent.CallStatic("openInBazar", currentActivity, bundleIdentifier);
					}
				}
			}
		}
		catch
		{
		}
	}

	public void lunchBazaarProducts(string developerId)
	{
		try
		{
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaClass bazarIntent = new AndroidJavaClass("com.csi.bazarintent.BazarIntent"))
					{
						// This passes a developer id rather than a bundle identifier; the rest of
						// the call path matches the other two methods.
						bazarIntent.CallStatic("openSpecificDeveloperAppsInBazar", currentActivity, developerId);
					}
				}
			}
		}
		catch
		{
		}
	}

	public void lunchBazaarApp(string bundleIdentifier)
	{
		try
		{
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaClass bazarIntent = new AndroidJavaClass("com.csi.bazarintent.BazarIntent"))
					{
						bazarIntent.CallStatic("openSpecificAppPageInBazar", currentActivity, bundleIdentifier);
					}
				}
			}
		}
		catch
		{
		}
	}
}
