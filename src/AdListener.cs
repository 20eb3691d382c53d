/*
 * Receives calls from a Java ad listener interface through Unity's Java proxy, and each callback,
 * matched by method name, only writes a log line.
 */
using UnityEngine;

public class AdListener : AndroidJavaProxy {
    public AdListener() : base("ir.adad.client.AdListener") {
    }

    private void onAdLoaded() {
        Debug.Log("Banner ad loaded");
    }

    private void onAdFailedToLoad() {
        Debug.Log("Banner ad failed to load");
    }

    private void onMessageReceive(string message) {
        Debug.Log("Message recived: " + message);
    }

    private void onRemoveAdsRequested() {
        Debug.Log("Banner Ad, remove ads requested");
    }
}
