// Stand-in for the Adivery ad SDK (AdiveryUnity), an ad service that is not rebuilt. Once configured with a
// non-empty key, a prepared rewarded zone or a banner loads and its listeners are told; showing a loaded
// rewarded zone closes it rewarded; anything else is an error. Each step is printed.
using System;
using System.Collections.Generic;

namespace AdiveryUnity
{
    public class AdiveryError
    {
        public string PlacementId;
        public string Reason;
    }

    public class AdiveryReward
    {
        public bool IsRewarded;
    }

    public class AdiveryListener
    {
        public event EventHandler<AdiveryError> OnError;
        public event EventHandler<string> OnRewardedAdLoaded;
        public event EventHandler<AdiveryReward> OnRewardedAdClosed;

        internal void loaded(string zone) => OnRewardedAdLoaded?.Invoke(this, zone);
        internal void closed(AdiveryReward reward) => OnRewardedAdClosed?.Invoke(this, reward);
        internal void failed(AdiveryError error) => OnError?.Invoke(this, error);
    }

    public static class Adivery
    {
        static bool configured;
        static readonly HashSet<string> loaded = new HashSet<string>();
        static readonly List<AdiveryListener> listeners = new List<AdiveryListener>();

        static Adivery()
        {
            UnityEngine.Player.on_reset += () =>
            {
                configured = false;
                loaded.Clear();
                listeners.Clear();
            };
        }

        internal static bool ready(string zone) => configured && !string.IsNullOrEmpty(zone);

        public static void Configure(string appId)
        {
            configured = !string.IsNullOrEmpty(appId);
            Console.WriteLine("Adivery: configure " + (configured ? "succeeded" : "failed: no key"));
        }

        public static void PrepareRewardedAd(string placementId)
        {
            if (!ready(placementId))
            {
                Console.WriteLine("Adivery: rewarded zone '" + placementId + "' failed to load");
                foreach (AdiveryListener l in listeners.ToArray()) l.failed(new AdiveryError { PlacementId = placementId, Reason = "not configured" });
                return;
            }
            loaded.Add(placementId);
            Console.WriteLine("Adivery: rewarded zone " + placementId + " loaded");
            foreach (AdiveryListener l in listeners.ToArray()) l.loaded(placementId);
        }

        /// <summary>
        /// A listener added after a zone loaded is told of it too.
        /// </summary>
        public static void AddListener(AdiveryListener listener)
        {
            listeners.Add(listener);
            foreach (string zone in loaded) listener.loaded(zone);
        }

        public static bool IsLoaded(string placementId) => loaded.Contains(placementId);

        public static void Show(string placementId)
        {
            if (!loaded.Remove(placementId))
            {
                Console.WriteLine("Adivery: show " + placementId + " failed");
                foreach (AdiveryListener l in listeners.ToArray()) l.failed(new AdiveryError { PlacementId = placementId, Reason = "not loaded" });
                return;
            }
            // This stub always closes a shown ad at once and rewarded; in the Adivery SDK the
            // reward depends on the viewer watching the ad.
            Console.WriteLine("Adivery: " + placementId + " shown and closed rewarded");
            foreach (AdiveryListener l in listeners.ToArray()) l.closed(new AdiveryReward { IsRewarded = true });
        }
    }

    public enum BannerType
    {
        BANNER
    }

    public enum BannerPosition
    {
        BOTTOM
    }

    public class BannerAd
    {
        readonly string zone;

        /// <summary>
        /// type and position are ignored in this stub; in the Adivery SDK they set the banner's
        /// size and its place on screen.
        /// </summary>
        public BannerAd(string placementId, BannerType type, BannerPosition position) { zone = placementId; }

        public event EventHandler OnAdLoaded;

        public void LoadAd()
        {
            bool loaded = Adivery.ready(zone);
            Console.WriteLine("Adivery: banner " + zone + (loaded ? " loaded" : " failed to load"));
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show() => Console.WriteLine("Adivery: banner " + zone + " shown");

        public void Hide() => Console.WriteLine("Adivery: banner " + zone + " hidden");

        public void Destroy() => Console.WriteLine("Adivery: banner " + zone + " destroyed");
    }
}
