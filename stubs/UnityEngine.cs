// Stand-in for the Unity engine (not rebuilt): what the scripts, example and tests call, and a frame
// loop (Player). No physics: callers send OnTriggerEnter and OnCollisionEnter with SendMessage.
global using System.Numerics;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        List<Component> components = new();
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws for a tag that is not defined.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;

        public GameObject() => transform = AddComponent<Transform>();
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Player.behaviours.Add(behaviour);
            component.Call("Awake");
            return component;
        }

        public void SendMessage(string methodName, object value)
        {
            // Components without the method are skipped; when none has it, Unity's default
            // SendMessage logs an error, and this one does nothing.
            foreach (var component in components) component.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;

        internal void Call(string name, params object[] args) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Identity;
        public Vector3 localScale = Vector3.One;
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class Collider : Behaviour { }
    public class Renderer : Behaviour { }
    public class Animator : Behaviour { }
    public class Collision { public GameObject gameObject; }
    public class WaitForSeconds(float seconds) { internal float until = Time.time + seconds; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Player.Resume(this, routine);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// Fixed at 1/64 s here; Unity's deltaTime varies per frame.
        /// </summary>
        public static float deltaTime = 1 / 64f;
    }

    public static class Player
    {
        internal static List<MonoBehaviour> behaviours = new();
        static List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new();

        public static void Run(float seconds)
        {
            for (var end = Time.time + seconds; Time.time < end;)
            {
                Time.time += Time.deltaTime;
                foreach (var behaviour in behaviours)
                {
                    if (!behaviour.enabled || !behaviour.gameObject.activeSelf) continue;
                    if (!behaviour.started) behaviour.Call("Start");
                    behaviour.started = true;
                    behaviour.Call("Update");
                }
                foreach (var due in routines.Where(r => Time.time >= r.until).ToList())
                {
                    routines.Remove(due);
                    if (due.owner?.gameObject.activeSelf != false) Resume(due.owner, due.routine);
                }
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((owner, routine, (routine.Current as WaitForSeconds)?.until ?? Time.time));
        }
    }
}

namespace UnityEngine.UI
{
    public class Image { }
}
