// Stand-in for the Unity engine, written for this project: not Unity's code.
// Scene objects and their components, as far as the game's scripts and the host use them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        // Takes a GameObject (or a component) out of the scene: no more messages, not found by tag.
        public static void Destroy(Object obj)
        {
            // Destruction takes effect at once here, so the object is gone before the next line
            // runs; Unity delays the actual destruction until after the current Update loop.
            if (obj is GameObject gameObject)
            {
                SceneManager.objects.Remove(gameObject);
                gameObject.components.ForEach(component => component.destroyed = true);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            if (obj != null)
                obj.destroyed = true;
        }

        // Puts a copy of original into the scene; the copy's references to original's own object
        // or components point at the copy's.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            copy.SetActive(original.activeSelf);
            copy.components.Clear();
            // Only the object's own components are copied and child objects are left behind,
            // unlike Unity, which clones the whole hierarchy under the original.
            foreach (Component component in original.components)
            {
                var clone = Construct(() => (Component)System.Activator.CreateInstance(component.GetType(), true));
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            for (int i = 0; i < copy.components.Count; i++)
                for (var type = copy.components[i].GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(original.components[i]);
                        if (value == original)
                            value = copy;
                        else if (value is Component own && own.gameObject == original)
                            value = copy.components[original.components.IndexOf(own)];
                        field.SetValue(copy.components[i], value);
                    }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.components.OfType<MonoBehaviour>().ToList().ForEach(behaviour => behaviour.Send("Awake"));
            return copy;
        }

        // Unity constructs components where their field initializers may not read the screen.
        internal static T Construct<T>(System.Func<T> create)
        {
            Screen.constructing = true;
            try
            {
                return create();
            }
            finally
            {
                Screen.constructing = false;
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;

        // A new object joins the running scene.
        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        /// <summary>
        /// Only sets the flag and sends no OnEnable or OnDisable, which Unity would call on the
        /// object's behaviours.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = Construct(() => new T { gameObject = this });
            components.Add(component);
            if (SceneManager.objects.Contains(this))
                (component as MonoBehaviour)?.Send("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// A tag that no object carries gives an empty array here, whereas Unity throws for a tag
        /// not defined in its tag manager.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            SceneManager.objects.Where(gameObject => gameObject.activeSelf && gameObject.tag == tag).ToArray();

        // Calls methodName, private ones included, on every behaviour of an active object (none once destroyed).
        public void SendMessage(string methodName, object value = null)
        {
            if (activeSelf)
                components.OfType<MonoBehaviour>().ToList().ForEach(behaviour => behaviour.Send(methodName, value));
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        // A child keeps its place beside its parent (the parent's scale and rotation aside).
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        internal bool isRunning => enabled && !destroyed && gameObject.activeSelf;
    }

    public class MonoBehaviour : Behaviour
    {
        internal void Send(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && !destroyed)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}
