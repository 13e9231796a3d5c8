// Stand-in for the Unity engine's objects: game objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Object has no == overload here, so a destroyed object still compares unequal to null. In
    /// Unity, a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        internal string objectName = "";
        public virtual string name { get => objectName; set => objectName = value; }

        public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Clone(original, position, rotation);
        public static void Destroy(Object obj) { if (obj != null) Engine.destroyQueue.Add(obj); }
        public static void DontDestroyOnLoad(Object target) =>
            (target as GameObject ?? ((Component)target).gameObject).transform.root.gameObject.keep = true;
        public override string ToString() => name + " (" + GetType().FullName + ")";
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true, keep;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            objectName = name;
            AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == activeSelfValue) return;
            bool wasActive = activeInHierarchy;
            activeSelfValue = value;
            if (wasActive && !activeInHierarchy) Engine.Deactivated(this);
            if (!wasActive && activeInHierarchy) Engine.AwakeAll(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T t) return t;
            return null;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            // Only Awake runs when a behaviour is added. Unity also calls OnEnable right away for
            // an enabled behaviour on an active object.
            if (c is MonoBehaviour b) { Engine.behaviours.Add(b); if (!Engine.building && activeInHierarchy) Engine.Awake(b); }
            return c;
        }

        /// <summary>
        /// Only whole names are matched. Unity's GameObject.Find also accepts a slash-separated
        /// path through parent and child names.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject g in Engine.objects) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        /// <summary>
        /// A tag that was never defined gives null in this stub, unlike Unity, which throws a
        /// UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in Engine.objects) if (g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b) received |= Engine.Call(b, methodName, value);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public string tag { get => owner.tag; set => owner.tag = value; }
        public T GetComponent<T>() where T : class => owner.GetComponent<T>();
        public void SendMessage(string methodName) => owner.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);
        public Rigidbody rigidbody => owner.rigidbody;
        public virtual Collider collider => owner.collider;
        public AudioSource audio => owner.audio;
        public Animation animation => owner.animation;
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>Setting the parent keeps the world position and rotation, as in the engine.</summary>
        public Transform parent
        {
            get => parentValue;
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
                position = p; rotation = r;
            }
        }
        public Vector3 position
        {
            get => parentValue == null ? localPosition : parentValue.position + parentValue.rotation * localPosition;
            set => localPosition = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position);
        }
        public Quaternion rotation
        {
            get => parentValue == null ? localRotation : parentValue.rotation * localRotation;
            set => localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;
        public Transform root => parentValue == null ? this : parentValue.root;
        public int childCount => children.Count;
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
        }
    }

    public class UnityException : Exception { public UnityException(string message) : base(message) { } }

    /// <summary>
    /// enabled is a plain field here, so switching it sends no OnEnable or OnDisable. In Unity,
    /// enabled is a property that sends those messages.
    /// </summary>
    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            if (m == null) { Debug.Log("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);
        public void StopCoroutine(string methodName) =>
            Engine.routines.ForEach(c => { if (c.owner == this && c.name == methodName) c.done = true; });
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation { owner = this, name = methodName, due = Engine.time + time, rate = repeatRate, frame = Engine.frame });
        public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == this);
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.name == methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        internal int afterFrame;
        internal double wakeTime;
        internal Coroutine waitingFor;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
