// Stand-in for UnityEngine.GameObject: the hierarchy of objects and their components, activation
// and the lifecycle messages (Awake, OnEnable, Start, OnDisable, OnDestroy) sent when Unity would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class GameObject : Object
    {
        internal static readonly List<GameObject> Roots = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inScene;
        readonly Transform _transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool scene)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, while Unity gives a new GameObject a
            // plain Transform.
            _transform = new RectTransform();
            Attach(_transform);
            inScene = scene;
            if (scene)
            {
                Roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfValue)
                {
                    return false;
                }
                var parent = transform.parent;
                return parent == null ? inScene : parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value)
            {
                return;
            }
            var before = activeInHierarchy;
            activeSelfValue = value;
            Lifecycle.OnActiveChanged(this, before);
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        internal void Activate()
        {
            Lifecycle.OnActiveChanged(this, false);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (activeInHierarchy)
            {
                Lifecycle.Awake(component);
                Lifecycle.Enable(component);
            }
            return component;
        }

        internal void RemoveComponent(Component component)
        {
            if (activeInHierarchy)
            {
                Lifecycle.Disable(component);
            }
            Lifecycle.Destroyed(component);
            components.Remove(component);
        }

        internal void DestroyHierarchy()
        {
            if (activeInHierarchy)
            {
                Lifecycle.Deactivate(this);
            }
            foreach (var go in transform.Walk().Reverse().ToList())
            {
                foreach (var component in go.components.ToList())
                {
                    Lifecycle.Destroyed(component);
                }
                go.destroyed = true;
            }
            transform.Detach();
            Roots.Remove(this);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && c);
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type || c.GetType().FullName == type);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            return ComponentsInChildren(type, includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return ComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        }

        IEnumerable<Component> ComponentsInChildren(Type type, bool includeInactive)
        {
            return transform.Walk()
                .Where(go => includeInactive || go.activeInHierarchy || (!go.inScene && go.activeSelf))
                .SelectMany(go => go.components)
                .Where(c => type.IsInstanceOfType(c));
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.OfType<MonoBehaviour>().ToList())
            {
                var method = component.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                // A component without the method is skipped silently. Unity's SendMessage, with
                // its default options, logs an error when no component receives the message.
                if (method != null)
                {
                    method.Invoke(component, new[] { value });
                }
            }
        }
    }
}
