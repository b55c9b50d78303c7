// Stand-in for the Unity engine, which is not on these machines and no registry serves.
// It holds only the members that src/, example/ and tests/ call. Engine.Frame() runs one frame
// of the engine's loop; there is no physics beyond moving a body by its velocity, no rendering,
// no audio output and no scene files: the host builds a scene's objects in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        readonly List<Component> components = new();
        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        internal IEnumerable<Component> Components => components.ToList();
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        // Calls the method on every component that has it, as the engine does by name.
        public void SendMessage(string method, object value = null)
        {
            foreach (var component in Components)
                component.Call(method, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;

        internal object Call(string method, object value = null)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<(IEnumerator routine, float until)> waiting = new();

        // Runs the coroutine to its first yield at once; Resume takes it on when its wait is over.
        public void StartCoroutine(string methodName) => Step((IEnumerator)Call(methodName));

        void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal void Resume()
        {
            var due = waiting.Where(w => Time.time >= w.until).ToList();
            waiting.RemoveAll(due.Contains);
            due.ForEach(w => Step(w.routine));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Engine
    {
        // One frame: Start once, FixedUpdate, bodies move by their velocity, Update, coroutines.
        public static void Frame()
        {
            Time.time += Time.fixedDeltaTime;
            var live = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.Components).ToList();
            var behaviours = live.OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            behaviours.ForEach(b => b.Call("FixedUpdate"));
            foreach (var body in live.OfType<Rigidbody2D>())
            {
                var p = body.transform.position;
                body.transform.position = new Vector3(p.x + body.velocity.x * Time.fixedDeltaTime,
                    p.y + body.velocity.y * Time.fixedDeltaTime, p.z);
            }
            behaviours.ForEach(b => b.Call("Update"));
            behaviours.ForEach(b => b.Resume());
            Input.Release();
        }
    }

    public class Transform : Component { public Vector3 position; }
    public class Rigidbody2D : Component { public Vector2 velocity; }
    public class Collider2D : Component { }
    public class AudioClip : Object { public float length; }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public int plays;
        public void Play() => plays++;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
    }

    public enum KeyCode { Space, N }

    // Fed by the host: Press holds a key or button down for the next frame, SetAxis holds an axis.
    public static class Input
    {
        static readonly HashSet<object> down = new();
        static readonly Dictionary<string, float> axes = new();
        public static void Press(object keyOrButton) => down.Add(keyOrButton);
        public static void SetAxis(string axis, float value) => axes[axis] = value;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetButtonDown(string button) => down.Contains(button);
        public static float GetAxisRaw(string axis) => axes.GetValueOrDefault(axis);
        internal static void Release() => down.Clear();
    }

    public static class Application
    {
        public static event Action quitting;
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static void Quit() => quitting?.Invoke();
    }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    // There are no build settings here: a scene loaded by name has build index -1, one loaded by
    // index has no name. Loading clears the old scene's objects.
    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => Load(new Scene { name = sceneName, buildIndex = -1 });
        public static void LoadScene(int sceneBuildIndex) => Load(new Scene { buildIndex = sceneBuildIndex });

        static void Load(Scene scene)
        {
            GameObject.scene.Clear();
            active = scene;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.UIElements { }

// The editor's own types: only in the editor, not in a player build.
#if UNITY_EDITOR
namespace UnityEditor
{
    public class SceneAsset : UnityEngine.Object { }
}
#endif
