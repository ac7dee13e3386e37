// Stand-in for the Unity engine's scene: objects, components and the frame loop that the host runs
// (Engine.Frame, one call a frame). Unity does not run here; only the members the scripts call are
// kept, behaving as Unity does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>A destroyed object converts to false, as in Unity.</summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public override string ToString()
        {
            return name;
        }

        public static void Destroy(Object obj)
        {
            // Destruction is immediate here; Unity waits until the end of the current frame.
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                Engine.objects.Remove(go);
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            else
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
        }

        /// <summary>Puts an active copy of original, each component copied, into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy is always active here, while Unity's clone keeps the original's active
            // state, so the inactive Bullet gives an active copy.
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                copy.Add((Component)c.MemberwiseClone());
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static Object FindObjectOfType(System.Type type)
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            // Only the flag changes: unlike Unity, SetActive here runs no OnEnable or OnDisable on
            // the object's behaviours.
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Add(component);
            return component;
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Behaviour behaviour = component as Behaviour;
            // Unlike Unity, adding a component runs no Awake here, only OnEnable.
            if (active && behaviour != null && behaviour.enabled)
            {
                Engine.Call(behaviour, "OnEnable", null);
            }
        }

        /// <summary>Calls methodName, private ones too, on each MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
            {
                received |= Engine.Call(m, methodName, value);
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        /// <summary>Enabling a component of an active object runs its OnEnable.</summary>
        public bool enabled
        {
            get { return on; }
            set
            {
                bool was = on;
                on = value;
                // Disabling runs no OnDisable here, unlike Unity, which calls it.
                if (value && !was && gameObject.activeSelf)
                {
                    Engine.Call(this, "OnEnable", null);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls methodName after time seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }
    }

    /// <summary>
    /// The host's frame loop: Start once for each enabled behaviour of an active object before its first
    /// Update, then Update, then the Invokes that are due.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();
        internal static float time;

        public static void Frame()
        {
            float deltaTime = Time.deltaTime;
            List<Behaviour> live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<Behaviour>().Where(b => b.enabled).ToList();
            foreach (Behaviour b in live)
            {
                if (Running(b) && started.Add(b))
                {
                    Call(b, "Start", null);
                }
            }
            foreach (Behaviour b in live)
            {
                if (Running(b) && started.Contains(b))
                {
                    Call(b, "Update", null);
                }
            }
            time += deltaTime;
            foreach (var due in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(due);
                if (due.target)
                {
                    Call(due.target, due.method, null);
                }
            }
        }

        /// <summary>Empties the scene.</summary>
        public static void Clear()
        {
            foreach (GameObject o in objects.ToList())
            {
                Object.Destroy(o);
            }
            invokes.Clear();
        }

        static bool Running(Behaviour b)
        {
            return b && b.enabled && b.gameObject.activeSelf;
        }

        /// <summary>Calls a method by name, private ones too, as Unity's messages do; false if there is none.</summary>
        internal static bool Call(object target, string method, object value)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                return false;
            }
            m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }
    }
}
