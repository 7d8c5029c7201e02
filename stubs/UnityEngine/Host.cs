// Stand-in for the Unity engine's player loop: the host that the example and the tests drive, one
// Frame() call a frame. It calls the scripts' messages by name (Awake, OnEnable, Start, FixedUpdate,
// the 2D trigger messages, Update, coroutines, LateUpdate, OnDisable, OnDestroy), moves rigidbodies,
// finds trigger contacts, runs pending destroys and scene loads. Not part of the engine's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

        /// <summary>Seconds a frame lasts (before Time.timeScale).</summary>
        public static float FrameTime = 0.02f;
        /// <summary>Builds a scene's objects when a scene load completes (scenes are not written).</summary>
        public static Action<string> SceneBuilder;
        public static string SceneName = "";
        /// <summary>Exceptions that scripts threw; as in the engine, they are logged and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Ends every object and clears the clock: a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) go.keepOnLoad = false;
            ClearScene();
            loads.Clear();
            Errors.Clear();
            SceneName = "";
            Time.Reset();
        }

        /// <summary>A prefab: an object outside the scene, which the scripts instantiate into it.</summary>
        public static GameObject Prefab(string name, params Type[] parts)
        {
            var go = new GameObject(name, false);
            foreach (Type t in parts) go.AddComponent(t);
            return go;
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        /// <summary>Runs frames until the condition holds; false if it never did within max frames.</summary>
        public static bool RunUntil(Func<bool> condition, int max = 10000)
        {
            for (int i = 0; i < max; i++) { if (condition()) return true; Frame(); }
            return condition();
        }

        public static void Frame()
        {
            Time.Advance(FrameTime);
            StartPending();
            // FixedUpdate runs exactly once per frame, with the frame's deltaTime and only while
            // timeScale is above zero; Unity instead runs it at its own fixed step, zero or
            // several times a frame.
            if (Time.timeScale > 0)
            {
                Time.inFixed = true;
                ForEachLive("FixedUpdate");
                Physics();
                Time.inFixed = false;
            }
            StartPending();
            ForEachLive("Update");
            foreach (MonoBehaviour b in Live())
                foreach (Coroutine co in b.routines.ToArray()) co.Step();
            ForEachLive("LateUpdate");
            RunDestroys();
            foreach (AsyncOperation op in loads.ToArray()) op.Advance();
        }

        internal static List<MonoBehaviour> Live()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour && ((MonoBehaviour)c).started && ((MonoBehaviour)c).isActiveAndEnabled) list.Add((MonoBehaviour)c);
            return list;
        }

        internal static List<MonoBehaviour> LiveBehaviours(GameObject root)
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in root.Tree())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour && ((MonoBehaviour)c).isActiveAndEnabled) list.Add((MonoBehaviour)c);
            return list;
        }

        static void ForEachLive(string message) { foreach (MonoBehaviour b in Live()) if (b.isActiveAndEnabled) Send(b, message); }

        static void StartPending()
        {
            var ready = pending.FindAll(b => !b.destroyed && b.gameObject.activeInHierarchy);
            foreach (MonoBehaviour b in ready)
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); if (b.isActiveAndEnabled) Send(b, "OnEnable"); }
            foreach (MonoBehaviour b in ready)
                if (b.isActiveAndEnabled && !b.started) { pending.Remove(b); b.started = true; Send(b, "Start"); }
            pending.RemoveAll(b => b.destroyed);
        }

        static MethodInfo Find(Type type, string name)
        {
            MethodInfo m;
            if (messages.TryGetValue((type, name), out m)) return m;
            for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
            return messages[(type, name)] = m;
        }

        /// <summary>Calls a script's message by name, as the engine does; a throw is logged, not passed on.</summary>
        internal static void Send(MonoBehaviour b, string name, object arg = null)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator) b.StartCoroutine((IEnumerator)r);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        /// <summary>Length of the blank arrays given to unwired array references (the scripts index up to 19).</summary>
        public const int PlaceholderArrayLength = 20;

        // Inspector references that no scene wired get blank placeholder objects (missing art);
        // arrays of them get PlaceholderArrayLength blank entries.
        internal static void FillPlaceholders(Component c)
        {
            // Unwired inspector references get placeholder objects here, and unwired arrays get
            // PlaceholderArrayLength entries; in Unity an unassigned reference stays null and
            // throws when used, and an unassigned serialized array is empty.
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(c) != null) continue;
                    Type e = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                    if (e != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(e) && e.Assembly == typeof(Object).Assembly && !e.IsAbstract)) continue;
                    if (!f.FieldType.IsArray) { f.SetValue(c, Placeholder(f.Name, e)); continue; }
                    Array a = Array.CreateInstance(e, PlaceholderArrayLength);
                    for (int i = 0; i < a.Length; i++) a.SetValue(Placeholder(f.Name + i, e), i);
                    f.SetValue(c, a);
                }
        }

        static Object Placeholder(string name, Type type)
        {
            var go = new GameObject(name, true);
            return type == typeof(GameObject) ? (Object)go : go.AddComponent(type);
        }

        internal static void QueueDestroy(Object obj, float t) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        static void RunDestroys()
        {
            foreach (var d in destroys.ToArray())
                if (d.Value <= Time.time) { destroys.Remove(d); DestroyNow(d.Key); }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject)
            {
                var go = (GameObject)obj;
                if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
                foreach (GameObject g in new List<GameObject>(go.Tree()))
                {
                    foreach (Component c in g.components.ToArray()) EndComponent(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
            }
            else if (obj is Component)
            {
                EndComponent((Component)obj);
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
        }

        static void EndComponent(Component c)
        {
            var b = c as MonoBehaviour;
            if (b != null && b.awoken)
            {
                if (b.isActiveAndEnabled) Send(b, "OnDisable");
                Send(b, "OnDestroy");
            }
            c.destroyed = true;
            if (b != null) b.StopAllCoroutines();
        }

        static void ClearScene()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && !go.transform.Root.gameObject.keepOnLoad) DestroyNow(go);
            destroys.RemoveAll(d => d.Key.destroyed);
            pending.RemoveAll(b => b.destroyed);
            contacts.Clear();
        }

        /// <summary>Ends the current scene's objects (not those kept by DontDestroyOnLoad) and has the scene builder build the next one.</summary>
        internal static void LoadScene(string name)
        {
            ClearScene();
            SceneName = name;
            Debug.Log("[scene] " + name);
            if (SceneBuilder != null) SceneBuilder(name);
        }

        static void Physics()
        {
            float dt = Time.deltaTime;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                var rb = go.GetComponent<Rigidbody2D>();
                if (rb == null) continue;
                if (rb.constraints == RigidbodyConstraints2D.FreezeAll) { rb.velocity = Vector2.zero; continue; }
                // Only velocity and drag move the body here, and isKinematic is not read; Unity
                // also applies gravity to a dynamic Rigidbody2D, scaled by its gravityScale.
                go.transform.position += (Vector3)(rb.velocity * dt);
                rb.velocity = rb.velocity * (1f / (1f + rb.drag * dt));
            }
            var colliders = new List<Collider2D>();
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components) if (c is Collider2D && ((Collider2D)c).enabled) colliders.Add((Collider2D)c);
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Two overlapping colliders get a contact only if one of them is a trigger,
                    // and no Rigidbody2D is needed for it; Unity needs a Rigidbody2D on one side,
                    // and it pushes two solid colliders apart with OnCollisionEnter2D messages,
                    // which this host never sends.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                }
            foreach (var p in now)
            {
                string msg = contacts.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Touch(p.Item1, p.Item2, msg);
                Touch(p.Item2, p.Item1, msg);
            }
            foreach (var p in contacts)
                if (!now.Contains(p)) { Touch(p.Item1, p.Item2, "OnTriggerExit2D"); Touch(p.Item2, p.Item1, "OnTriggerExit2D"); }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Touch(Collider2D self, Collider2D other, string msg)
        {
            if (self.destroyed || !self.gameObject.activeInHierarchy) return;
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).isActiveAndEnabled && ((MonoBehaviour)c).started) Send((MonoBehaviour)c, msg, other);
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal bool done;
        object wait;
        float resumeAt;

        int lastFrame = -1;

        internal void Step()
        {
            if (done || lastFrame == Time.frameCount) return;
            lastFrame = Time.frameCount;
            if (wait is WaitForSeconds && Time.time < resumeAt) return;
            if (wait is AsyncOperation && !((AsyncOperation)wait).isDone) return;
            if (wait is Coroutine && !((Coroutine)wait).done) return;
            try
            {
                if (!routine.MoveNext()) { Finish(); return; }
            }
            catch (Exception e) { Finish(); Host.Report(e); return; }
            // Only WaitForSeconds, AsyncOperation, Coroutine and IEnumerator yields are waited on,
            // so a WaitForEndOfFrame resumes on the next frame, after Update; in Unity it resumes
            // at the end of the same frame.
            wait = routine.Current;
            if (wait is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)wait).seconds;
            if (wait is IEnumerator) wait = owner.StartCoroutine((IEnumerator)wait);
        }
        void Finish() { done = true; owner.routines.Remove(this); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class WaitForEndOfFrame { }
}
