/*
 * Serializable bag of strings describing a native ad: its id, texts, icon and image URLs, and ad
 * network details. It has no constructor or behavior.
 */
using System;
using UnityEngine;


namespace TapsellPlusSDK
{

    [Serializable]
    public class TapsellNativeAd
    {
        public string adId;
        public string callToActionText;
        public string description;
        public string iconUrl;
        public string landscapeStaticImageUrl;
        public string portraitStaticImageUrl;
        public string title;
        public string adNetwork;
        public string adNetworkZoneId;
    }
}
