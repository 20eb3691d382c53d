// Stand-in for Unity's event system (UnityEngine.EventSystems): the drag interfaces, the pointer's data, and
// a small input module through which the host taps buttons and drags objects.
using System.Linq;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public Vector2 position;
    }

    /// <summary>
    /// Each tap or drag is handled at the start of a frame of its own.
    /// </summary>
    public static class InputModule
    {
        /// <summary>
        /// A tap reaches the button only when its object is active in the hierarchy and every CanvasGroup
        /// on it or above it is interactable and blocks raycasts.
        /// </summary>
        public static bool click(GameObject target)
        {
            UI.Button button = target.GetComponent<UI.Button>();
            if (button == null || !button.enabled || !reachable(target)) return false;
            Player.step(button.onClick.Invoke);
            return true;
        }

        /// <summary>
        /// Sends OnBeginDrag, OnDrag at the drop point and OnEndDrag to the object's enabled behaviours.
        /// </summary>
        public static bool drag(GameObject target, Vector2 drop)
        {
            if (!reachable(target)) return false;
            PointerEventData data = new PointerEventData { position = drop };
            Behaviour[] handlers = target.components.OfType<Behaviour>().Where(b => b.enabled).ToArray();
            Player.step(() =>
            {
                foreach (IBeginDragHandler h in handlers.OfType<IBeginDragHandler>()) h.OnBeginDrag(data);
                foreach (IDragHandler h in handlers.OfType<IDragHandler>()) h.OnDrag(data);
                foreach (IEndDragHandler h in handlers.OfType<IEndDragHandler>()) h.OnEndDrag(data);
            });
            return handlers.OfType<IEndDragHandler>().Any();
        }

        static bool reachable(GameObject target)
        {
            if (!target.activeInHierarchy) return false;
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && (!group.interactable || !group.blocksRaycasts)) return false;
            }
            return true;
        }
    }
}
