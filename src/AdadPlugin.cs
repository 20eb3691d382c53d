/*
 * Drives an Android ad plugin through Unity's Java bridge, and Start initializes it and then
 * requests banner ads with a logging listener. The Java objects sit in static fields shared by all
 * instances, so every other method relies on Initialize having run first.
 */
using UnityEngine;

public class AdadPlugin : MonoBehaviour {
    public static AndroidJavaObject adadUnityObject;

    public static AndroidJavaObject activity;

    public static AndroidJavaClass pluginClass;

    public static bool adadInitialized;

    private void Awake() {
    }

    private void Start() {
        Initialize();
        CreateBannerAds(new AdListener());
    }

    public void Initialize() {
        // The static flag makes later calls or instances skip setup, and it is set only after
        // initializeAdad has been called.
        if (!adadInitialized) {
            activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            pluginClass = new AndroidJavaClass("ir.adad.client.AdadUnityPlugin");
            if (pluginClass != null) {
                adadUnityObject = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
                adadUnityObject.Call("initializeAdad", activity);
                adadInitialized = true;
            }
        }
    }

    public void CreateBannerAds(AdListener listener) {
        // The placement arguments center the banner horizontally at the bottom.
        adadUnityObject.Call("createBannerAds", activity, "center", "bottom", listener);
    }

    public void DisableBannerAds() {
        adadUnityObject.Call("disableBannerAds");
    }

    public void EnableBannerAds() {
        adadUnityObject.Call("enableBannerAds");
    }

    public void PrepareInterstitial() {
        adadUnityObject.Call("prepareInterstitial", new InterstitialAdListener());
    }

    public void ShowInterstitial() {
        adadUnityObject.Call("showInterstitial", activity);
    }
}
