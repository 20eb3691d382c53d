// Stand-in for the Unity engine's objects (UnityEngine): GameObject, components, transforms, behaviours and
// coroutines. There is no rendering; Player runs the lifecycle and the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string name_;
        internal bool destroyed;

        public virtual string name { get => name_; set => name_ = value; }

        /// <summary>
        /// Copies the object with its children and components; references that point inside the copied
        /// tree point to the copies.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            GameObject copy = Player.copy(source, parent, position, rotation);
            return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => Player.destroy(obj);

        /// <summary>
        /// Gives only the name, unlike Unity, whose Object.ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal readonly bool in_scene;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool in_scene)
        {
            this.name = name;
            this.in_scene = in_scene;
            // Every object gets a RectTransform here, unlike Unity, where a new GameObject gets a
            // plain Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            if (in_scene) Player.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => in_scene && !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Matches the exact name only. Unity's GameObject.Find also reads a name containing '/' as
        /// a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is Behaviour behaviour) Player.sync(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found) return found;
            return default;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Player.sync(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Positions are plain offsets: the world position is the parent's plus the local one.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform parent_;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation;

        public Transform parent => parent_;
        public int childCount => children.Count;

        public Vector3 position
        {
            get => parent_ == null ? localPosition : parent_.position + localPosition;
            set => localPosition = parent_ == null ? value : value - parent_.position;
        }

        public void SetParent(Transform value, bool worldPositionStays = true)
        {
            Vector3 world = position;
            attach(value);
            if (worldPositionStays) position = world;
            Player.sync(gameObject);
        }

        internal void attach(Transform value)
        {
            parent_?.children.Remove(this);
            parent_ = value;
            value?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Looks only at direct children by exact name, unlike Unity's Transform.Find, which also
        /// takes a '/'-separated path.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

        public void SetSiblingIndex(int index)
        {
            if (parent_ == null) return;
            parent_.children.Remove(this);
            parent_.children.Insert(Math.Clamp(index, 0, parent_.children.Count), this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        /// <summary>
        /// Built from sizeDelta alone, unlike Unity, where the rect also depends on the anchors and
        /// pivot.
        /// </summary>
        public Rect rect => new Rect(sizeDelta.x, sizeDelta.y);
    }

    public class Behaviour : Component
    {
        internal bool enabled_ = true;
        internal bool awoken;
        internal bool live;
        internal bool started;

        public bool enabled
        {
            get => enabled_;
            set
            {
                if (enabled_ == value) return;
                enabled_ = value;
                Player.sync(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Player.start_coroutine(this, routine);

        public void StopAllCoroutines() => Player.stop_coroutines(this);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int yield_frame;
        internal float wake_time;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
