/*
 * Receives callbacks of the Java interface ir.adad.client.InterstitialAdListener through
 * AndroidJavaProxy, matched by method name, and only logs each of the four events.
 */
using UnityEngine;

public class InterstitialAdListener : AndroidJavaProxy {
    public InterstitialAdListener() : base("ir.adad.client.InterstitialAdListener") {
    }

    private void onAdLoaded() {
        Debug.Log("Interstitial ad loaded");
    }

    private void onAdFailedToLoad() {
        Debug.Log("Interstitial ad failed to load");
    }

    private void onMessageReceive(string message) {
        Debug.Log("Message recived: " + message);
    }

    private void onRemoveAdsRequested() {
        Debug.Log("Interstitial Ad, remove ads requested");
    }
}
