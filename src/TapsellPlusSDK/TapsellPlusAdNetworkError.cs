/*
 * Serializable error record whose ToString builds a log line from AdNetworks and ErrorMessage,
 * leaving ErrorDomain out.
 */
using System;
using UnityEngine;



namespace TapsellPlusSDK
{
    [Serializable]
    public class TapsellPlusAdNetworkError
    {
        public string ErrorDomain;
        public string AdNetworks;
        public string ErrorMessage;

        public override string ToString()
        {
            return "onInitializeFailedad network: " + AdNetworks + ", error: " + ErrorMessage;
        }
    }
}
