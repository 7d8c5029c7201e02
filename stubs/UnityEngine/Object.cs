// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): components on objects, parent/child transforms, tags,
// active flags, Find, Instantiate (a deep copy whose references to its own parts point into the copy),
// Destroy (with delay) and the engine's rule that a destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Object
    {
        string objName = "";
        internal bool destroyed;
        public virtual string name { get { return objName; } set { objName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives the bare name; Unity's ToString appends the type in parentheses, as in "Cube
        /// (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.QueueDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the root of whatever tree the object sits in; Unity applies DontDestroyOnLoad
            // only to root objects and warns when handed a child.
            if (go != null) go.transform.Root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            GameObject go = copy as GameObject ?? (copy as Component).gameObject;
            go.transform.position = position;
            go.transform.rotation = rotation;
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (Object o in map.Values)
                if (o is Component && !(o is Transform)) Relink(o, map);
            copy.Register();
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false);
            go.tag = src.tag;
            go.layer = src.layer;
            go.placeholder = src.placeholder;
            go.activeSelf = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            if (parent != null) go.transform.SetParent(parent, false);
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies every field, private and unserialized ones too, and
                // leaves referenced plain class instances shared with the original; Unity's
                // Instantiate copies only serialized fields.
                var cc = (Component)c.MemberwiseClone();
                cc.gameObject = go;
                cc.ResetState();
                go.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in src.transform.children.ToArray())
                CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        // References from the copy to parts of the original are pointed at the matching parts of the copy.
        static void Relink(Object o, Dictionary<Object, Object> map)
        {
            for (Type t = o.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(o);
                    Object found;
                    // Only fields holding one Object or an Object[] array are pointed into the
                    // copy; a List of them still points into the original, while Unity remaps
                    // references held in serialized lists as well.
                    if (v is Object && map.TryGetValue((Object)v, out found)) f.SetValue(o, found);
                    else if (v is Object[])
                    {
                        var arr = (Object[])((Array)v).Clone();
                        for (int i = 0; i < arr.Length; i++)
                            if (arr[i] is Object && map.TryGetValue(arr[i], out found)) arr[i] = found;
                        f.SetValue(o, arr);
                    }
                }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad, registered;
        /// <summary>A blank stand-in for a scene reference nobody wired: it hands out blank engine and NGUI parts.</summary>
        internal bool placeholder;
        public bool activeSelf { get; internal set; }
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { Register(); }
        internal GameObject(string name, bool placeholder)
        {
            this.name = name;
            this.placeholder = placeholder;
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
        }

        internal void Register()
        {
            foreach (GameObject go in Tree())
                if (!go.registered)
                {
                    go.registered = true;
                    Host.objects.Add(go);
                    foreach (Component c in go.components) if (c is MonoBehaviour) Host.pending.Add((MonoBehaviour)c);
                }
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject go in child.gameObject.Tree()) yield return go;
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            var before = Host.LiveBehaviours(this);
            activeSelf = value;
            var after = Host.LiveBehaviours(this);
            foreach (MonoBehaviour b in before) if (!after.Contains(b)) Host.Send(b, "OnDisable");
            foreach (MonoBehaviour b in after) if (!before.Contains(b) && b.awoken) Host.Send(b, "OnEnable");
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Host.FillPlaceholders(c);
            if (c is MonoBehaviour && registered) Host.pending.Add((MonoBehaviour)c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T && !c.destroyed) return c as T;
            // A placeholder hands out blank parts of the stand-ins (labels, sprites, tweens...), as missing art.
            if (placeholder && typeof(Component).IsAssignableFrom(typeof(T)) && typeof(T).Assembly == typeof(Object).Assembly && !typeof(T).IsAbstract)
                return AddComponent(typeof(T)) as T;
            return null;
        }
        public T GetComponentInChildren<T>() where T : class
        {
            foreach (GameObject go in Tree())
                if (go.activeInHierarchy || go == this) { T c = go.GetComponent<T>(); if (c != null) return c; }
            return null;
        }
        public T[] GetComponents<T>() where T : class
        {
            var list = new List<T>();
            foreach (Component c in components) if (c is T && !c.destroyed) list.Add(c as T);
            return list.ToArray();
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
        {
            var list = new List<T>();
            foreach (GameObject go in Tree()) if (includeInactive || go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
            return list.ToArray();
        }

        /// <summary>Calls the named message (public or private) on every script of this object, as the engine does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) Host.Send((MonoBehaviour)c, methodName, value);
        }

        public bool CompareTag(string t) { return tag == t; }

        public static GameObject Find(string name)
        {
            // The name is matched whole; Unity reads a name containing "/" as a path down the
            // hierarchy.
            foreach (GameObject go in Host.objects.ToArray())
                if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined simply finds nothing here; Unity throws for it.
            foreach (GameObject go in Host.objects.ToArray())
                if (!go.destroyed && go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.FindAll(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public bool CompareTag(string t) { return gameObject.tag == t; }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
        internal virtual void ResetState() { destroyed = false; }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                bool wasLive = this is MonoBehaviour && ((MonoBehaviour)this).awoken && isActiveAndEnabled;
                on = value;
                if (!(this is MonoBehaviour) || !((MonoBehaviour)this).awoken) return;
                if (wasLive && !isActiveAndEnabled) Host.Send((MonoBehaviour)this, "OnDisable");
                if (!wasLive && isActiveAndEnabled) Host.Send((MonoBehaviour)this, "OnEnable");
            }
        }
        public bool isActiveAndEnabled { get { return on && !destroyed && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> routines = new List<Coroutine>();
        internal override void ResetState()
        {
            base.ResetState();
            awoken = started = false;
            routines = new List<Coroutine>();
        }

        /// <summary>Runs the routine up to its first yield now, then on in the frame loop.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Starts even when the object is inactive; Unity refuses to start a coroutine on an
            // inactive object and logs an error.
            var co = new Coroutine { routine = routine, owner = this };
            routines.Add(co);
            co.Step();
            return co;
        }
        public void StopAllCoroutines() { foreach (Coroutine c in routines) c.done = true; routines.Clear(); }
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        Quaternion localRot = Quaternion.identity;
        /// <summary>Kept normalized, as the engine keeps a transform's rotation.</summary>
        public Quaternion localRotation
        {
            get { return localRot; }
            set
            {
                float n = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
                localRot = n > 0 ? new Quaternion(value.x / n, value.y / n, value.z / n, value.w / n) : Quaternion.identity;
            }
        }
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int i) { return children[i]; }
        internal Transform Root { get { return parentT == null ? this : parentT.Root; } }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null)
            {
                p.children.Add(this);
                if (p.gameObject.registered) gameObject.Register();
            }
            // Only position and rotation are restored; Unity's SetParent with worldPositionStays
            // also adjusts localScale to keep the world scale.
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        Vector3 LocalToWorld(Vector3 p)
        {
            Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? q : parentT.LocalToWorld(q);
        }
        Vector3 WorldToLocal(Vector3 p)
        {
            Vector3 q = parentT == null ? p : parentT.WorldToLocal(p);
            q = Quaternion.Inverse(localRotation) * (q - localPosition);
            return new Vector3(Div(q.x, localScale.x), Div(q.y, localScale.y), Div(q.z, localScale.z));
        }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.LocalToWorld(localPosition); }
            set { localPosition = parentT == null ? value : parentT.WorldToLocal(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(eulers);
            else rotation = Quaternion.Euler(eulers) * rotation;
        }
    }
}
