// Stand-in for Unity's UI package (UnityEngine.UI, UnityEngine.Events): buttons, texts, images, text effects
// and layout groups. Nothing is drawn; a layout group places its children while it is enabled.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToList()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text;
        public Font font;
        public int fontSize;
        public Color color;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Shadow : MonoBehaviour
    {
        public Vector2 effectDistance;
        public Color effectColor;
    }

    public class Outline : MonoBehaviour
    {
        public Vector2 effectDistance;
        public Color effectColor;
    }

    public class RectOffset
    {
        public int left;
        public int top;
    }

    /// <summary>
    /// Each frame while enabled, places the active children one after another by their size and the
    /// spacing, from the padded top-left corner.
    /// </summary>
    public class HorizontalOrVerticalLayoutGroup : MonoBehaviour
    {
        internal bool vertical;
        public float spacing;
        public RectOffset padding = new RectOffset();

        void LateUpdate()
        {
            Vector2 size = ((RectTransform)transform).sizeDelta;
            float cursor = 0;
            foreach (RectTransform child in transform.Cast<RectTransform>().Where(c => c.gameObject.activeSelf))
            {
                if (vertical)
                    child.localPosition = new Vector3(0, size.y / 2 - padding.top - cursor - child.sizeDelta.y / 2, 0);
                else
                    child.localPosition = new Vector3(-size.x / 2 + padding.left + cursor + child.sizeDelta.x / 2, 0, 0);
                cursor += (vertical ? child.sizeDelta.y : child.sizeDelta.x) + spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public VerticalLayoutGroup() { vertical = true; }
    }
}
