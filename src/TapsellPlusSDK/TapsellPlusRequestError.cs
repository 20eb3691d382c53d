/*
 * Serializable pair of a zone id and a message, both set by the constructor.
 */
using System;
using UnityEngine;



namespace TapsellPlusSDK
{
    [Serializable]
    public class TapsellPlusRequestError
    {

        public string zoneId;
        public string message;

        public TapsellPlusRequestError(string zoneId, string message)
        {
            this.zoneId = zoneId;
            this.message = message;
        }
    }
}
