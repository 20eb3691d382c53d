/*
 * Serializable holder of three strings, all set together by the constructor: an ad network zone
 * id, a network name kept as text, and an error message.
 */
using System;
using UnityEngine;



namespace TapsellPlusSDK
{
    [Serializable]
    public class AdNetworkShowErrorModel
    {

        public string adNetworkZoneId;
        public string adNetworkEnum;
        public string errorMessage;
        public AdNetworkShowErrorModel(string adNetworkZoneId, string adNetworkEnum, string errorMessage)
        {
            this.adNetworkZoneId = adNetworkZoneId;
            this.adNetworkEnum = adNetworkEnum;
            this.errorMessage = errorMessage;
        }
    }
}
