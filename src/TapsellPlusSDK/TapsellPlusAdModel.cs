/*
 * Base serializable model pairing a response id with a zone id; the error and native ad models
 * extend it.
 */
using System;
using UnityEngine;



namespace TapsellPlusSDK
{
    [Serializable]
    public class TapsellPlusAdModel
    {

        public string responseId;
        public string zoneId;
        public TapsellPlusAdModel(string responseId, string zoneId)
        {
            this.responseId = responseId;
            this.zoneId = zoneId;
        }
    }
}
