/*
 * Raises ONClick when a mouse press on this object's collider is released over that same collider.
 */
using UnityEngine;

namespace TapsellPlusSDK
{
    public class ClickHandler : MonoBehaviour
    {
        public event System.Action ONClick;
        void OnMouseUpAsButton() => ONClick?.Invoke();
    }
}
