// Stand-in for the TapsellPlus ad SDK (TapsellPlusSDK.TapsellPlus), an ad service that is not rebuilt. It uses
// the SDK's model classes in src/TapsellPlusSDK. Initialize succeeds for a non-empty key; once initialized, a
// request for a non-empty zone answers a new response id; showing an id that it handed out and has not shown
// yet opens it, rewards a rewarded video, then closes it (a banner only opens); any other id is an error.
// Each step is printed.
using System;
using System.Collections.Generic;

namespace TapsellPlusSDK
{
    public enum Gravity
    {
        TOP,
        BOTTOM,
        LEFT,
        RIGHT,
        CENTER
    }

    public enum TapsellPlusBannerType
    {
        BANNER_320x50
    }

    public static class TapsellPlus
    {
        static bool initialized;
        static int last_id;
        static readonly Dictionary<string, TapsellPlusAdModel> handed_out = new Dictionary<string, TapsellPlusAdModel>();
        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>();

        static TapsellPlus()
        {
            UnityEngine.Player.on_reset += () => initialized = false;
        }

        public static void Initialize(string key, Action<string> onSuccess, Action<TapsellPlusAdNetworkError> onError)
        {
            initialized = !string.IsNullOrEmpty(key);
            Console.WriteLine("TapsellPlus: initialize " + (initialized ? "succeeded" : "failed: no key"));
            if (initialized) onSuccess("TapsellPlus");
            else onError(new TapsellPlusAdNetworkError { AdNetworks = "TapsellPlus", ErrorMessage = "no key" });
        }

        public static void RequestRewardedVideoAd(string zoneId, Action<TapsellPlusAdModel> onSuccess, Action<TapsellPlusRequestError> onError) =>
            request("rewarded video", zoneId, onSuccess, onError);

        public static void RequestInterstitialAd(string zoneId, Action<TapsellPlusAdModel> onSuccess, Action<TapsellPlusRequestError> onError) =>
            request("interstitial", zoneId, onSuccess, onError);

        public static void RequestStandardBannerAd(string zoneId, TapsellPlusBannerType bannerType, Action<TapsellPlusAdModel> onSuccess, Action<TapsellPlusRequestError> onError) =>
            request("banner", zoneId, onSuccess, onError);

        public static void ShowRewardedVideoAd(string responseId, Action<TapsellPlusAdModel> onOpenAd, Action<TapsellPlusAdModel> onReward, Action<TapsellPlusAdModel> onCloseAd, Action<TapsellPlusErrorModel> onError) =>
            show(responseId, onOpenAd, onReward, onCloseAd, onError);

        public static void ShowInterstitialAd(string responseId, Action<TapsellPlusAdModel> onOpenAd, Action<TapsellPlusAdModel> onCloseAd, Action<TapsellPlusErrorModel> onError) =>
            show(responseId, onOpenAd, null, onCloseAd, onError);

        /// <summary>
        /// The gravities here are ignored, as is the banner type at request; this stub only prints
        /// and calls onOpenAd. The SDK itself uses the gravities to place the banner on screen.
        /// </summary>
        public static void ShowStandardBannerAd(string responseId, Gravity horizontalGravity, Gravity verticalGravity, Action<TapsellPlusAdModel> onOpenAd, Action<TapsellPlusErrorModel> onError) =>
            show(responseId, onOpenAd, null, null, onError);

        public static void DisplayStandardBannerAd() => Console.WriteLine("TapsellPlus: banner displayed");

        public static void HideStandardBannerAd() => Console.WriteLine("TapsellPlus: banner hidden");

        static void request(string kind, string zoneId, Action<TapsellPlusAdModel> onSuccess, Action<TapsellPlusRequestError> onError)
        {
            if (!initialized || string.IsNullOrEmpty(zoneId))
            {
                Console.WriteLine("TapsellPlus: request " + kind + " zone '" + zoneId + "' failed");
                onError(new TapsellPlusRequestError(zoneId, initialized ? "no zone" : "not initialized"));
                return;
            }
            TapsellPlusAdModel ad = new TapsellPlusAdModel("response-" + ++last_id, zoneId);
            handed_out[ad.responseId] = ad;
            kinds[ad.responseId] = kind;
            Console.WriteLine("TapsellPlus: request " + kind + " zone " + zoneId + " -> " + ad.responseId);
            onSuccess(ad);
        }

        static void show(string responseId, Action<TapsellPlusAdModel> onOpen, Action<TapsellPlusAdModel> onReward, Action<TapsellPlusAdModel> onClose, Action<TapsellPlusErrorModel> onError)
        {
            if (responseId == null || !handed_out.Remove(responseId, out TapsellPlusAdModel ad))
            {
                Console.WriteLine("TapsellPlus: show " + responseId + " failed");
                onError(new TapsellPlusErrorModel(responseId, null, "no such ad"));
                return;
            }
            Console.WriteLine("TapsellPlus: show " + kinds[responseId] + " " + responseId + " opened");
            onOpen(ad);
            if (onReward != null)
            {
                Console.WriteLine("TapsellPlus: " + responseId + " rewarded");
                onReward(ad);
            }
            if (onClose == null) return;
            Console.WriteLine("TapsellPlus: " + responseId + " closed");
            onClose(ad);
        }
    }
}
