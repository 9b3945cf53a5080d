// Stand-in for the Unity engine's object model: Object (with Unity's fake null), GameObject,
// Component, MonoBehaviour and Transform. Objects form a hierarchy; components get the lifecycle
// messages by name (Awake, OnEnable, Start, Update, OnDisable) and get their null public fields
// filled as a scene would hold them (see Engine). Written from the project's calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return o == null ? destroyed : ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Destroyed at the end of the frame.</summary>
        public static void Destroy(Object o) { if (!Dead(o)) Engine.destroyQueue.Add(o); }
        public static void DestroyImmediate(Object o) { if (!Dead(o)) o.Kill(); }
        public static void DestroyObject(Object o) { Destroy(o); }
        /// <summary>
        /// The body is empty: Unity keeps the object alive across scene loads, but here the call
        /// has no effect.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) { }

        internal virtual void Kill() { destroyed = true; }

        /// <summary>The first component of type t on an active object, as Unity finds it.</summary>
        public static Object FindObjectOfType(Type t)
        {
            foreach (GameObject go in Engine.Walk(true))
                foreach (Component c in go.components)
                    if (t.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>Rule 4: a clone named "NAME(Clone)" under parent with new instances of the original's components.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            // Unlike Unity's Instantiate, only the original's own components are recreated,
            // copying just their value-type, string and TextAsset fields, and the original's
            // children are not cloned.
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.SetActive(false);
            clone.transform.parent = parent;
            foreach (Component c in original.components.ToArray())
                clone.Add(c.GetType(), c);
            clone.SetActive(true);
            return clone;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform trans;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            trans = new Transform(this);
            Engine.roots.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return trans; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return !destroyed && active && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (destroyed || active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.Switch(this, !was);
        }

        internal Component Find(Type t)
        {
            foreach (Component c in components)
                if (t.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>Rule 3: the existing component, else a new one.</summary>
        public T GetComponent<T>() where T : Component
        {
            Component c = Find(typeof(T));
            // Unity's GetComponent returns null when the object lacks the component, but this stub
            // adds a new one instead.
            if (c == null && !typeof(T).IsAbstract) c = AddComponent(typeof(T));
            return c as T;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            // Inactive children are searched too, and a miss adds the component to this object,
            // whereas Unity's default overload skips inactive objects and returns null.
            foreach (GameObject go in Engine.Walk(this, false))
            {
                Component c = go.Find(typeof(T));
                if (c != null) return (T)c;
            }
            return GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> list = new List<T>();
            // Inactive objects are included, which Unity's default overload leaves out.
            foreach (GameObject go in Engine.Walk(this, false))
                foreach (Component c in go.components)
                    if (c is T) list.Add((T)c);
            return list.ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t) { return Add(t, null); }

        internal Component Add(Type t, Component template)
        {
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                if (Find(r.type) == null) AddComponent(r.type);
            Component c = (Component)Activator.CreateInstance(t, true);
            c.owner = this;
            components.Add(c);
            Inspector.Prepare(c, template);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        /// <summary>Calls the method of that name on every component of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component answers is silently ignored, whereas Unity's default
            // SendMessage logs an error.
            foreach (Component c in components.ToArray())
                if (!c.destroyed) Engine.Call(c, methodName, value);
        }

        /// <summary>Returns the active object of that name, else a new root object of that name.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Walk(true))
                if (go.name == name) return go;
            // Unity returns null when no active object has the name.
            return new GameObject(name);
        }

        internal override void Kill()
        {
            if (destroyed) return;
            if (activeInHierarchy) Engine.Switch(this, false);
            for (int i = trans.childCount - 1; i >= 0; i--) trans.GetChild(i).gameObject.Kill();
            // Components are marked destroyed without any OnDestroy message, which Unity sends to
            // each destroyed component.
            foreach (Component c in components) { c.destroyed = true; Engine.StopCoroutines(c); }
            components.Clear();
            trans.Detach();
            trans.destroyed = destroyed = true;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken, enabledState, started;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }

        internal override void Kill()
        {
            // Unlike Unity, no OnDestroy message follows the OnDisable.
            if (enabledState) { enabledState = false; Engine.Call(this, "OnDisable"); }
            Engine.StopCoroutines(this);
            owner.components.Remove(this);
            destroyed = true;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Rule 7: runs to the first yield at once, then resumes on later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(routine, this);
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because " + name + " is inactive");
                co.done = true;
                return co;
            }
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopAllCoroutines() { Engine.StopCoroutines(this); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        internal Transform(GameObject go) { owner = go; }

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                bool was = owner.activeInHierarchy;
                Detach();
                parentTransform = value;
                if (value != null) value.children.Add(this); else Engine.roots.Add(owner);
                if (was != owner.activeInHierarchy) Engine.Switch(owner, !was);
            }
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this); else Engine.roots.Remove(owner);
            parentTransform = null;
        }
    }
}
