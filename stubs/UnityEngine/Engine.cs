// Stand-in for the Unity engine's player loop: frames, life-cycle messages, coroutines, invokes,
// trigger and collision contacts, cloning and level loads. The example (the engine player) and the
// tests drive it through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double FrameTime = 1.0 / 30;
        /// <summary>Where console lines go.</summary>
        public static Action<string> output = Console.WriteLine;
        public static bool quitRequested;
        /// <summary>Every object of the scene, in the order they were made.</summary>
        public static IEnumerable<GameObject> Scene => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<string> levelNames = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static double time, levelLoadTime;
        internal static int frame;
        internal static bool building;
        internal static string pendingLevel, levelName = "";

        internal class Invocation { public MonoBehaviour owner; public string name; public double due; public float rate; public int frame; }

        /// <summary>Empties the scene, the stores and the level list, and turns the clock back to 0.</summary>
        public static void Reset()
        {
            objects.Clear(); behaviours.Clear(); routines.Clear(); invokes.Clear(); destroyQueue.Clear();
            levelNames.Clear(); builders.Clear(); contacts.Clear();
            time = levelLoadTime = 0; frame = 0; pendingLevel = null; levelName = ""; quitRequested = false;
            PlayerPrefs.DeleteAll(); Input.EndFrame(); Input.mousePosition = Vector3.zero;
            Screen.width = 800; Screen.height = 480; Application.platform = RuntimePlatform.LinuxPlayer;
            AudioListener.pause = false; AudioListener.volume = 1; Random.seed = 1;
        }

        /// <summary>Registers a level in build order; its builder makes the level's objects.</summary>
        public static void AddLevel(string name, Action build) { levelNames.Add(name); builders[name] = build; }

        /// <summary>Loads a level now: every root object not kept goes, then the builder runs.</summary>
        public static bool Load(string name)
        {
            pendingLevel = null;
            if (!builders.ContainsKey(name)) { output("Level '" + name + "' couldn't be loaded"); return false; }
            output("[load level] " + name);
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && !g.keep) DestroyNow(g);
            levelName = name;
            levelLoadTime = time;
            building = true;
            try { builders[name](); } finally { building = false; }
            foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null) AwakeAll(g);
            return true;
        }

        /// <summary>Runs one frame of 1/30 s.</summary>
        public static void Frame()
        {
            frame++;
            time = frame * FrameTime;
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
            Contacts();
            // Only Update and LateUpdate are sent each frame. This stub has no FixedUpdate step,
            // unlike Unity, which calls FixedUpdate on its fixed physics timestep.
            Message("Update");
            foreach (Invocation i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || i.frame >= frame || time < i.due - 1e-6) continue;
                if (i.rate > 0) i.due += i.rate; else invokes.Remove(i);
                Call(i.owner, i.name, null);
            }
            foreach (Coroutine c in routines.ToArray())
                if (!c.done && frame > c.afterFrame && time >= c.wakeTime - 1e-6 && (c.waitingFor == null || c.waitingFor.done)) Step(c);
            routines.RemoveAll(c => c.done);
            Message("LateUpdate");
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is GameObject g) DestroyNow(g);
                else if (o is Component c && c.owner.components.Remove(c)) Forget(c);
            }
            destroyQueue.Clear();
            Input.EndFrame();
            if (pendingLevel != null) Load(pendingLevel);
        }

        static void Message(string name)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, name, null);
        }

        internal static IEnumerable<BoxCollider> Colliders()
        {
            foreach (GameObject g in objects)
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is BoxCollider b && b.enabled) yield return b;
        }

        /// <summary>Enter messages when a pair with a rigidbody starts to overlap; exit when a
        /// trigger pair stops.</summary>
        static void Contacts()
        {
            List<BoxCollider> all = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    BoxCollider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || (a.rigidbody == null && b.rigidbody == null)) continue;
                    a.Bounds(out Vector3 amin, out Vector3 amax);
                    b.Bounds(out Vector3 bmin, out Vector3 bmax);
                    if (amin.x >= bmax.x || bmin.x >= amax.x || amin.y >= bmax.y || bmin.y >= amax.y || amin.z >= bmax.z || bmin.z >= amax.z) continue;
                    now.Add((a, b));
                    if (contacts.ContainsKey((a, b))) continue;
                    bool trigger = contacts[(a, b)] = a.isTrigger || b.isTrigger;
                    if (trigger) { Send(a.gameObject, "OnTriggerEnter", b); Send(b.gameObject, "OnTriggerEnter", a); }
                    else { Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b }); Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a }); }
                }
            // Only trigger pairs get an exit message. A collision pair that separates is just
            // dropped here, unlike Unity, which sends OnCollisionExit. Neither kind of pair gets a
            // per-frame Stay message, as Unity's OnTriggerStay and OnCollisionStay do.
            foreach (var pair in contacts.Keys.ToArray())
            {
                if (now.Contains(pair)) continue;
                if (contacts[pair] && all.Contains(pair.Item1) && all.Contains(pair.Item2))
                { Send(pair.Item1.gameObject, "OnTriggerExit", pair.Item2); Send(pair.Item2.gameObject, "OnTriggerExit", pair.Item1); }
                contacts.Remove(pair);
            }
        }

        /// <summary>Contact messages reach disabled behaviours too, as in the engine.</summary>
        static void Send(GameObject g, string name, object arg)
        {
            foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour b) Call(b, name, arg);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a script's method by name, private ones too; an exception it throws is
        /// written to the console and the game goes on.</summary>
        internal static bool Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine) StartRoutine(b, routine, null);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException, b, name); }
            return true;
        }

        static void LogException(Exception e, MonoBehaviour b, string where) =>
            output(e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + where + ")");

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var c = new Coroutine { owner = owner, routine = routine, name = name };
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e) { c.done = true; LogException(e, c.owner, c.name ?? "coroutine"); return; }
            object current = c.routine.Current;
            c.afterFrame = frame;
            c.wakeTime = current is WaitForSeconds w ? time + w.seconds : 0;
            c.waitingFor = current as Coroutine;
        }

        internal static void Awake(MonoBehaviour b) { b.awoken = true; Call(b, "Awake", null); }

        /// <summary>Awake, once, for each behaviour of an object that is now active, and its children.</summary>
        internal static void AwakeAll(GameObject g)
        {
            // Only Awake is called when an object becomes active. Unity also sends OnEnable to
            // each enabled behaviour at that point, which this stub never does.
            if (building || !g.activeInHierarchy) return;
            foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour b && !b.awoken) Awake(b);
            foreach (Transform t in g.transform.children.ToArray()) AwakeAll(t.gameObject);
        }

        /// <summary>An object made inactive stops its behaviours' coroutines; their invokes go on.</summary>
        internal static void Deactivated(GameObject g)
        {
            // No OnDisable message is sent here, unlike Unity's SetActive(false), which calls
            // OnDisable on each enabled behaviour of the hierarchy.
            foreach (Component c in g.components) if (c is MonoBehaviour b) Stop(b);
            foreach (Transform t in g.transform.children) Deactivated(t.gameObject);
        }

        static void Stop(MonoBehaviour b)
        {
            foreach (Coroutine c in routines) if (c.owner == b) c.done = true;
        }

        static void Forget(Component c)
        {
            if (c is MonoBehaviour b) { behaviours.Remove(b); Stop(b); b.CancelInvoke(); }
        }

        /// <summary>
        /// Removed behaviours get no OnDisable or OnDestroy message, unlike Unity, which calls both
        /// when an object is destroyed.
        /// </summary>
        static void DestroyNow(GameObject g)
        {
            foreach (Transform t in g.transform.children.ToArray()) DestroyNow(t.gameObject);
            g.transform.parent?.children.Remove(g.transform);
            objects.Remove(g);
            foreach (Component c in g.components) Forget(c);
        }

        /// <summary>Copies the whole hierarchy: each component member-wise (its lists and arrays
        /// copied too), bound to the new object; the root is named "(Clone)", has no parent and
        /// stands where the original does unless told otherwise.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy = CopyTree(source, null, map);
            building = wasBuilding;
            copy.name = source.name + "(Clone)";
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            AwakeAll(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelfValue = source.activeSelfValue };
            Transform from = source.transform, to = g.transform;
            to.parent = parent;
            to.localPosition = from.localPosition; to.localRotation = from.localRotation; to.localScale = from.localScale;
            map[source] = g; map[from] = to;
            foreach (Component c in source.components.Skip(1))
            {
                var copy = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                copy.owner = g;
                // Every field is copied as it stands, references included. References to objects
                // inside the cloned hierarchy still point at the originals, unlike Unity's
                // Instantiate, which retargets them to the copies. Unity also resets
                // non-serialized fields to their defaults, while this copies private and
                // non-serialized values too.
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v is Array a) f.SetValue(copy, a.Clone());
                        else if (v is IList && v.GetType().IsGenericType) f.SetValue(copy, Activator.CreateInstance(v.GetType(), v));
                    }
                if (copy is MonoBehaviour b) { b.awoken = b.started = false; behaviours.Add(b); }
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in from.children) CopyTree(child.gameObject, to, map);
            return g;
        }
    }
}
