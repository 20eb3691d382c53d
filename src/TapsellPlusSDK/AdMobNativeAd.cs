/*
 * Serializable ad model that adds the ad network's own zone id to the response id and zone id held
 * by its base class.
 */
using System;
using UnityEngine;



namespace TapsellPlusSDK
{
    [Serializable]
    public class AdMobNativeAd : TapsellPlusAdModel
    {

        public string adNetworkZoneId;
        public AdMobNativeAd(string responseId, string zoneId, string adNetworkZoneId) : base(responseId, zoneId)
        {
            this.adNetworkZoneId = adNetworkZoneId;
        }
    }
}
