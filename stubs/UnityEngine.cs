// Stand-in for the Unity engine's scripting API (UnityEngine), not the engine: only the members that src/,
// example/ and tests/ call. Objects live in the current scene of Engine.cs, whose frame loop runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The object goes at the end of the frame, or once that much game time has passed.</summary>
        public static void Destroy(GameObject obj, float seconds = 0f) => Engine.Destroy(obj, seconds);

        /// <summary>A running copy in the current scene, its components copied with their field values.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components) copy.Attach(component.Copy());
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string value) => tag == value;
        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>The first active object in the scene with the tag; prefabs are not in the scene.</summary>
        public static GameObject FindGameObjectWithTag(string value) =>
            Engine.scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == value);

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            if (component is Transform replacement) transform = replacement;
            else components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>World position and rotation; a child moves with its parent.</summary>
    public class Transform : Component
    {
        public Quaternion rotation = Quaternion.identity;
        internal Transform parent;
        readonly List<Transform> children = new List<Transform>();
        Vector3 place;

        public Vector3 position
        {
            get => place;
            set
            {
                var step = value - place;
                place = value;
                foreach (var child in children) child.position += step;
            }
        }

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
        public void Rotate(float x, float y, float z) => rotation *= Quaternion.Euler(x, y, z);

        public void SetParent(Transform p)
        {
            parent = p;
            p.children.Add(this);
        }
    }

    public class RectTransform : Transform { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Degrees about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z) => About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);

        static Quaternion About(float ax, float ay, float az, float degrees)
        {
            var half = degrees * MathF.PI / 360f;
            var s = MathF.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Cross(u, v) * 2f;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    /// <summary>A sphere trigger.</summary>
    public class Collider : Component
    {
        public float radius;
    }

    /// <summary>Mass 1; a force acts over one 0.02 s physics step.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * 0.02f;
    }

    public class AudioClip : Object { }

    /// <summary>Playing prints the clip's name.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, isPlaying;

        public void Play()
        {
            if (clip == null) return;
            isPlaying = true;
            Console.WriteLine("sound " + clip.name);
        }

        public void Stop() => isPlaying = false;
    }

    public static class Resources
    {
        /// <summary>An AudioClip where a sound file Resources/path.* ships with the game, else null.</summary>
        public static Object Load(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            return Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Length > 0 ? new AudioClip { name = name } : null;
        }
    }

    /// <summary>Set by the host.</summary>
    public static class Input
    {
        public static int touchCount;
        public static Vector3 acceleration;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    /// <summary>A frame is 1/60 s of game time.</summary>
    public static class Time
    {
        public static float deltaTime => 1f / 60f;
        public static float time => Engine.frame / 60f;
        public static float timeSinceLevelLoad => (Engine.frame - Engine.levelFrame) / 60f;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
        public static int GetInt(string key, int fallback = 0) => saved.TryGetValue(key, out var value) ? value : fallback;
        public static void SetInt(string key, int value) => saved[key] = value;
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }

    public static class Social
    {
        public static ISocialPlatform Active;
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}
