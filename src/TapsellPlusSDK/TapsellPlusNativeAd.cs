/*
 * Ad model wrapping a TapsellNativeAd together with the response id and zone id kept by its base
 * class; the wrapped object is stored as given.
 */
using System;


namespace TapsellPlusSDK
{
    [Serializable]
    public class TapsellPlusNativeAd : TapsellPlusAdModel
    {
        public TapsellNativeAd generalNativeAdModel;
        public TapsellPlusNativeAd(string responseId, string zoneId, TapsellNativeAd generalNativeAdModel) : base(responseId, zoneId)
        {
            this.generalNativeAdModel = generalNativeAdModel;
        }
    }
}
