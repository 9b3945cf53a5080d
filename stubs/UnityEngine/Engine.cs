// Stand-in for the Unity player loop and inspector: frames of
// simulated time, lifecycle messages found by name, coroutines, and the serialized-field filling
// that a scene's inspector would do. The host (stubs/Player, the tests) drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Action> nextFrame = new List<Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>The root objects, in the order they were made.</summary>
        public static GameObject[] Roots { get { return roots.ToArray(); } }

        /// <summary>Every object in hierarchy order; with activeOnly, inactive branches are left out.</summary>
        public static IEnumerable<GameObject> Walk(bool activeOnly)
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject go in Walk(root, activeOnly))
                    yield return go;
        }

        public static IEnumerable<GameObject> Walk(GameObject go, bool activeOnly)
        {
            if (go.destroyed || (activeOnly && !go.activeInHierarchy)) yield break;
            yield return go;
            for (int i = 0; i < go.transform.childCount; i++)
                foreach (GameObject child in Walk(go.transform.GetChild(i).gameObject, activeOnly))
                    yield return child;
        }

        /// <summary>The component of type T that the object holds, without adding one.</summary>
        public static T Existing<T>(GameObject go) where T : Component { return (T)go.Find(typeof(T)); }

        public static Component[] Components(GameObject go) { return go.components.ToArray(); }

        internal static void Switch(GameObject go, bool on)
        {
            foreach (GameObject o in Branch(go))
                foreach (Component c in o.components.ToArray())
                {
                    if (c.destroyed) continue;
                    if (on && o.activeInHierarchy) Wake(c);
                    else if (!on && c.enabledState)
                    {
                        c.enabledState = false;
                        StopCoroutines(c);
                        Call(c, "OnDisable");
                    }
                }
        }

        static IEnumerable<GameObject> Branch(GameObject go)
        {
            yield return go;
            foreach (Transform t in ChildrenOf(go))
                if (t.gameObject.activeSelf)
                    foreach (GameObject o in Branch(t.gameObject)) yield return o;
        }

        static List<Transform> ChildrenOf(GameObject go)
        {
            List<Transform> list = new List<Transform>();
            for (int i = 0; i < go.transform.childCount; i++) list.Add(go.transform.GetChild(i));
            return list;
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
            if (!c.destroyed && !c.enabledState && c.gameObject.activeInHierarchy)
            {
                c.enabledState = true;
                Call(c, "OnEnable");
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
            methods[key] = found;
            return found;
        }

        /// <summary>Calls a message by name, as Unity does; an exception is logged, not thrown.</summary>
        internal static void Call(Component c, string name, object arg = null)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null) return;
            try
            {
                object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static void StopCoroutines(Component c)
        {
            foreach (Coroutine co in coroutines)
                if (co.owner == c) co.done = true;
        }

        /// <summary>One frame: pending Starts, FixedUpdate, Update, coroutines, OnGUI, pending Destroys.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Input.BeginFrame();
            Action[] actions = nextFrame.ToArray();
            nextFrame.Clear();
            foreach (Action a in actions) a();
            // Unlike Unity, FixedUpdate runs exactly once per frame rather than on its own fixed
            // timestep, and no LateUpdate message is ever sent, whereas Unity sends LateUpdate
            // after Update and coroutines each frame.
            foreach (string message in new[] { "Start", "FixedUpdate", "Update" })
                foreach (Component c in Behaviours())
                {
                    if (c.destroyed || !c.enabledState || c.started != (message != "Start")) continue;
                    if (message == "Start") c.started = true;
                    Call(c, message);
                }
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.Ready()) co.Step();
            coroutines.RemoveAll(co => co.done);
            // OnGUI is called once per frame here, while Unity calls it several times per frame,
            // at least once for layout and once for repaint.
            foreach (Component c in Behaviours())
                if (!c.destroyed && c.enabledState) Call(c, "OnGUI");
            Object[] doomed = destroyQueue.ToArray();
            destroyQueue.Clear();
            foreach (Object o in doomed) Object.DestroyImmediate(o);
            // Each frame advances simulated time by a fixed 0.02 seconds, whereas Unity's frames
            // last however long they really take.
            Time.time += 0.02;
        }

        static List<Component> Behaviours()
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in Walk(true)) list.AddRange(go.components);
            return list;
        }

        /// <summary>Runs frames for that much simulated time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame();
        }

        /// <summary>Empties the world for a new scene: objects, coroutines, inspector values, keys, time.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToArray()) go.Kill();
            roots.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            nextFrame.Clear();
            Inspector.setters.Clear();
            Time.time = 0;
            Time.frameCount = 0;
            Application.hasQuit = false;
        }
    }

    /// <summary>What a scene's inspector holds: null public fields filled with new children, and per-type setters for the inspector values.</summary>
    public static class Inspector
    {
        internal static readonly List<KeyValuePair<Type, Action<Component>>> setters = new List<KeyValuePair<Type, Action<Component>>>();

        /// <summary>Applied to every new instance of T after its null public fields are filled and before Awake.</summary>
        public static void Set<T>(Action<T> setter) where T : Component
        {
            setters.Add(new KeyValuePair<Type, Action<Component>>(typeof(T), c => setter((T)c)));
        }

        internal static void Prepare(Component c, Component template)
        {
            Dictionary<FieldInfo, object> made = new Dictionary<FieldInfo, object>();
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsNotSerialized || f.IsInitOnly || f.GetValue(c) != null) continue;
                object value = Fill(c, f.FieldType, f.Name);
                if (value == null) continue;
                f.SetValue(c, value);
                made[f] = value;
            }
            foreach (var s in setters.ToArray())
                if (s.Key.IsInstanceOfType(c)) s.Value(c);
            // A child made for a null field but a setter replaced by a shared object is not part of the scene.
            foreach (var m in made)
            {
                GameObject go = m.Value as GameObject ?? (m.Value as Component)?.gameObject;
                if (go != null && go.transform.parent == c.transform && !ReferenceEquals(m.Key.GetValue(c), m.Value))
                    Object.DestroyImmediate(go);
            }
            if (template == null) return;
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.IsValueType || f.FieldType == typeof(string) || f.FieldType == typeof(TextAsset))
                    f.SetValue(c, f.GetValue(template));
        }

        static object Fill(Component c, Type type, string name)
        {
            if (type == typeof(GameObject))
                return Child(c, name);
            if (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform))
            {
                for (Transform t = c.transform; t != null; t = t.parent)
                {
                    Component found = t.gameObject.Find(type);
                    if (found != null) return found;
                }
                return type.IsAbstract ? null : Child(c, name).AddComponent(type);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(type);
            if (type.IsClass && !type.IsAbstract && type.Assembly != typeof(object).Assembly && type.IsDefined(typeof(SerializableAttribute), false)
                && type.GetConstructor(Type.EmptyTypes) != null)
                return Activator.CreateInstance(type);
            return null;
        }

        static GameObject Child(Component c, string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            go.transform.parent = c.transform;
            go.SetActive(true);
            return go;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly IEnumerator routine;
        internal readonly Component owner;
        internal bool done;
        object wait;
        int frame;
        double until;

        internal Coroutine(IEnumerator routine, Component owner) { this.routine = routine; this.owner = owner; }

        internal bool Ready()
        {
            if (wait is WaitForSeconds) return Time.time >= until - 1e-4;
            if (wait is Coroutine) return ((Coroutine)wait).done;
            if (wait is WWW) return ((WWW)wait).isDone && Time.frameCount > frame;
            return Time.frameCount > frame;
        }

        internal void Step()
        {
            try
            {
                if (!routine.MoveNext()) { done = true; return; }
            }
            catch (Exception e) { Debug.LogException(e); done = true; return; }
            wait = routine.Current;
            frame = Time.frameCount;
            if (wait is WaitForSeconds) until = Time.time + ((WaitForSeconds)wait).seconds;
        }
    }
}
