/*
 * Ad model that extends the base response id and zone id with an error message, all three set by
 * the constructor.
 */
using System;


namespace TapsellPlusSDK
{
    [Serializable]
    public class TapsellPlusErrorModel : TapsellPlusAdModel
    {

        public string errorMessage;
        public TapsellPlusErrorModel(string responseId, string zoneId, string errorMessage) : base(responseId, zoneId)
        {
            this.errorMessage = errorMessage;
        }
    }
}
