// Stand-in for the Unity engine's built-in components and services: physics, cameras, rendering
// data, sound, input, stores, time, screen and application. Effects are written to the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public override Collider collider => this;
    }

    /// <summary>An axis-aligned box at the object's world position, sized by the object's scale.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            // Only scale and position shape the box, so a rotated object keeps its unrotated
            // extent, unlike Unity, where a BoxCollider turns with its object.
            Vector3 s = transform.lossyScale;
            Vector3 c = transform.position + Vector3.Scale(center, s);
            Vector3 h = Vector3.Scale(size, s) / 2;
            h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
            min = c - h; max = c + h;
        }
        public Bounds bounds { get { Bounds(out Vector3 a, out Vector3 b); return new Bounds { min = a, max = b }; } }
    }

    public struct Bounds
    {
        public Vector3 min, max;
        public Vector3 center => (min + max) / 2;
    }

    public class Rigidbody : Component
    {
        public float drag;
        public bool isKinematic;
        public Vector3 angularVelocity;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
            Raycast(origin, direction, out hitInfo, Mathf.Infinity, -1);

        /// <summary>The nearest box hit by an active, enabled collider on a layer in layerMask; a box
        /// that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (BoxCollider box in Engine.Colliders())
            {
                if ((layerMask & (1 << box.gameObject.layer)) == 0) continue;
                box.Bounds(out Vector3 min, out Vector3 max);
                float near = 0, far = float.MaxValue;
                float[] o = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
                bool inside = true, miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) inside = false;
                    if (Math.Abs(v[i]) < 1e-9) { miss = o[i] < lo[i] || o[i] > hi[i]; continue; }
                    float t1 = (lo[i] - o[i]) / v[i], t2 = (hi[i] - o[i]) / v[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                    miss = near > far;
                }
                if (miss || inside || near > best) continue;
                best = near;
                hitInfo = new RaycastHit { collider = box, distance = near, point = origin + d * near };
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>An orthographic camera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.objects)
                    if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
        float PixelSize => 2 * orthographicSize / Screen.height;
        public Ray ScreenPointToRay(Vector3 position) => new Ray(
            transform.position + transform.right * ((position.x - Screen.width / 2f) * PixelSize) + transform.up * ((position.y - Screen.height / 2f) * PixelSize),
            transform.forward);
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) / PixelSize,
                Screen.height / 2f + Vector3.Dot(d, transform.up) / PixelSize, Vector3.Dot(d, transform.forward));
        }
    }

    public class Renderer : Component { }
    public class SpriteRenderer : Renderer { public Color color = Color.white; }
    public class TextMesh : Component { public string text = ""; }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Material(string name) { objectName = name; }
        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
            Debug.Log("[colour] " + name + " " + propertyName + " " + color);
        }
        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out Color c) ? c : Color.white;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
    }

    public class AudioClip : Object { public AudioClip(string name) { objectName = name; } }
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("[sound] " + (clip == null ? "none" : clip.name));
    }
    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }
    public class Animation : Behaviour
    {
        public void Play() => Debug.Log("[animation] " + name);
        public void Play(string animation) => Debug.Log("[animation] " + name + " " + animation);
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }
    public enum KeyCode
    {
        None = 0, Return = 13, Escape = 27, Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    /// <summary>Set by the player (the example or a test) before a frame; a press and touches last one frame.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static bool mouseButtonDown;
        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        internal static void EndFrame() { heldKeys.Clear(); mouseButtonDown = false; touches = new Touch[0]; }
    }

    /// <summary>Kept in memory; an unset key reads 0, 0 or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetFloat(string key, float value) => store[key] = value;
        public static void SetString(string key, string value) => store[key] = value;
        public static int GetInt(string key) => store.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => store.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static string GetString(string key) => store.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void DeleteAll() => store.Clear();
    }

    public static class Time
    {
        public static float time => (float)Engine.time;
        public static float deltaTime => (float)Engine.FrameTime;
        public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelLoadTime);
    }

    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
    public static class Screen
    {
        /// <summary>
        /// Plain fields, set by the player from its size argument and 800 by 480 otherwise, unlike
        /// Unity, where width and height are read-only and come from the real display.
        /// </summary>
        public static int width = 800, height = 480;
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
        public static int sleepTimeout = -2;
    }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }
    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// The system temp folder, unlike Unity, which gives a folder of the application's own.
        /// </summary>
        public static string persistentDataPath => System.IO.Path.GetTempPath().TrimEnd('/');
        public static int loadedLevel => Engine.levelNames.IndexOf(Engine.levelName);
        public static string loadedLevelName => Engine.levelName;
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void LoadLevel(int index) => Engine.pendingLevel = Engine.levelNames[index];
        public static void OpenURL(string url) => Debug.Log("[open url] " + url);
        public static void Quit() { Debug.Log("[quit]"); Engine.quitRequested = true; }
        public static void CaptureScreenshot(string filename) => Debug.Log("[screenshot] " + filename);
    }

    public static class Handheld { public static void Vibrate() => Debug.Log("[vibrate]"); }

    public static class Debug
    {
        public static void Log(object message) => Engine.output(message == null ? "Null" : message.ToString());
        /// <summary>
        /// Draws nothing; in Unity the ray appears in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
}
