// Stand-in for the Unity player loop (UnityEngine): the host's one entry. It loads the scene that the host
// built, sends the lifecycle messages, runs frames and coroutines, and destroys objects at the frame's end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const float frame_step = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<GameObject> to_destroy = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static bool loaded;
        internal static int frame;
        internal static event Action on_frame;
        internal static event Action on_reset;


        /// <summary>
        /// Starts the messages: every active behaviour gets Awake and OnEnable now, Start before its first Update.
        /// </summary>
        public static void load()
        {
            loaded = true;
            foreach (GameObject root in objects.Where(o => o.transform.parent == null).ToList()) sync(root);
        }

        /// <summary>
        /// Runs frames for the given seconds of game time, or until the game quits.
        /// </summary>
        public static void run(float seconds)
        {
            int frames = (int)Math.Round(seconds / frame_step);
            for (int i = 0; i < frames && !Application.quit_called; i++) step();
        }

        /// <summary>
        /// Ends the scene, the frames, the running tweens and the ad services' state, as when the program
        /// ends, so that a new scene can be built.
        /// </summary>
        public static void reset()
        {
            foreach (GameObject o in objects.ToList()) mark(o);
            objects.Clear();
            coroutines.Clear();
            to_destroy.Clear();
            loaded = false;
            frame = 0;
            Application.quit_called = false;
            on_reset?.Invoke();
        }

        /// <summary>
        /// One frame. The host's input, when there is some, is handled at its start, as the event system does.
        /// </summary>
        internal static void step(Action input = null)
        {
            frame++;
            Input.begin_frame();
            if (input != null)
            {
                try
                {
                    input();
                }
                catch (Exception e)
                {
                    error(e);
                }
            }
            List<Behaviour> live = live_behaviours();
            foreach (Behaviour b in live.Where(b => !b.started && b.live))
            {
                b.started = true;
                send(b, "Start");
            }
            foreach (Behaviour b in live.Where(b => b.started && b.live)) send(b, "Update");
            on_frame?.Invoke();
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || frame <= c.yield_frame || Time.time < c.wake_time - 1e-4f) continue;
                if (!c.owner.gameObject.activeInHierarchy) c.done = true;
                else advance(c);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Behaviour b in live_behaviours()) send(b, "LateUpdate");
            foreach (GameObject o in to_destroy.ToList()) remove(o);
            to_destroy.Clear();
        }

        static List<Behaviour> live_behaviours() => objects.SelectMany(o => o.components).OfType<Behaviour>().Where(b => b.live).ToList();

        /// <summary>
        /// An exception that the game's code threw is printed, and the frame goes on, as in Unity.
        /// </summary>
        internal static void error(Exception e)
        {
            if (e is TargetInvocationException t) e = t.InnerException;
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
        }

        static void send(Behaviour b, string message)
        {
            Type type = b.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            if (method == null || b.destroyed) return;
            try
            {
                method.Invoke(b, null);
            }
            catch (Exception e)
            {
                error(e);
            }
        }

        /// <summary>
        /// Brings every behaviour of the object and its children in line with its state: Awake when first
        /// active, OnEnable or OnDisable when that changes; an inactive object's coroutines stop.
        /// </summary>
        internal static void sync(GameObject o)
        {
            foreach (Component c in o.components.ToList())
                if (c is Behaviour b) sync(b);
            foreach (Transform child in o.transform) sync(child.gameObject);
        }

        internal static void sync(Behaviour b)
        {
            if (!loaded || b.destroyed) return;
            if (b.gameObject.activeInHierarchy && !b.awoken)
            {
                b.awoken = true;
                send(b, "Awake");
            }
            bool should_live = b.gameObject.activeInHierarchy && b.enabled;
            if (should_live && !b.live)
            {
                b.live = true;
                send(b, "OnEnable");
            }
            else if (!should_live && b.live)
            {
                b.live = false;
                send(b, "OnDisable");
            }
            if (!b.gameObject.activeInHierarchy && b is MonoBehaviour m) stop_coroutines(m);
        }

        internal static Coroutine start_coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Console.WriteLine("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            coroutines.Add(c);
            advance(c);
            return c;
        }

        internal static void stop_coroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines.Where(c => c.owner == owner)) c.done = true;
        }

        /// <summary>
        /// Runs the coroutine to its next wait: null waits a frame, WaitForSeconds its time, and a nested
        /// IEnumerator runs in place until it ends.
        /// </summary>
        static void advance(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    error(e);
                    c.done = true;
                    return;
                }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    c.done = c.stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                c.yield_frame = frame;
                c.wake_time = top.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
                return;
            }
        }

        internal static GameObject copy(GameObject source, Transform parent, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = copy_tree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) copy_fields(pair.Key, pair.Value, map);
            root.transform.attach(parent);
            root.transform.position = position;
            root.transform.rotation = rotation;
            sync(root);
            return root;
        }

        static GameObject copy_tree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject o = new GameObject(source.name) { active = source.active };
            map[source] = o;
            map[source.transform] = o.transform;
            RectTransform from = (RectTransform)source.transform, to = (RectTransform)o.transform;
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.rotation = from.rotation;
            to.sizeDelta = from.sizeDelta;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component made = (Component)Activator.CreateInstance(c.GetType());
                made.gameObject = o;
                if (c is Behaviour b) ((Behaviour)made).enabled_ = b.enabled_;
                o.components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform) copy_tree(child.gameObject, map).transform.attach(o.transform);
            return o;
        }

        /// <summary>
        /// Copies the fields that the game's classes declare; an event keeps the copy's own new listeners.
        /// </summary>
        static void copy_fields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Events.UnityEvent).IsAssignableFrom(f.FieldType)) continue;
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out Object inside)) value = inside;
                    f.SetValue(to, value);
                }
        }

        internal static void destroy(Object obj)
        {
            GameObject o = obj as GameObject ?? (obj as Component)?.gameObject;
            if (o != null) to_destroy.Add(o);
        }

        static void remove(GameObject o)
        {
            o.transform.attach(null);
            mark(o);
        }

        static void mark(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Component c in o.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour m) stop_coroutines(m);
            }
            foreach (Transform child in o.transform) mark(child.gameObject);
        }
    }
}
