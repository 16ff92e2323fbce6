// Stand-in for UnityEngine's Component, Transform, RectTransform, Behaviour, MonoBehaviour and
// ScriptableObject: the parts of them that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner == null ? null : owner.transform; }
        }

        public override string name
        {
            get { return owner == null ? base.name : owner.name; }
            set
            {
                if (owner == null)
                {
                    base.name = value;
                }
                else
                {
                    owner.name = value;
                }
            }
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public partial class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Vector3 localPosition { get; set; }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        /// <summary>
        /// The worldPositionStays argument is ignored and localPosition is never changed. Unity,
        /// when it is true, adjusts the local position, rotation and scale so that the world pose
        /// stays the same.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            var go = gameObject;
            var before = go.activeInHierarchy;
            Detach();
            _parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
                GameObject.Roots.Remove(go);
            }
            else if (go.inScene && !GameObject.Roots.Contains(go))
            {
                GameObject.Roots.Add(go);
            }
            Lifecycle.SetScene(go, parent != null ? parent.gameObject.inScene : go.inScene);
            Lifecycle.OnActiveChanged(go, before);
        }

        internal void Detach()
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
                _parent = null;
            }
        }

        public Transform Find(string path)
        {
            var current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public void SetAsLastSibling()
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
                _parent.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        internal IEnumerable<GameObject> Walk()
        {
            yield return gameObject;
            foreach (var child in children.ToList())
            {
                foreach (var go in child.Walk())
                {
                    yield return go;
                }
            }
        }

        internal virtual void CopyFrom(Transform source)
        {
            localPosition = source.localPosition;
        }
    }

    public partial class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }

        internal override void CopyFrom(Transform source)
        {
            base.CopyFrom(source);
            var rect = source as RectTransform;
            if (rect != null)
            {
                anchoredPosition = rect.anchoredPosition;
                sizeDelta = rect.sizeDelta;
            }
        }
    }

    public partial class Behaviour : Component
    {
        [SerializeField] internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value)
                {
                    return;
                }
                if (!value && gameObject != null && gameObject.activeInHierarchy)
                {
                    Lifecycle.Disable(this);
                }
                enabledValue = value;
                if (value && gameObject != null && gameObject.activeInHierarchy)
                {
                    Lifecycle.Awake(this);
                    Lifecycle.Enable(this);
                }
            }
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineLoop.Start(routine, this);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.Stop();
            }
        }
    }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            // No Awake or OnEnable message is sent to the new instance here, unlike Unity, which
            // calls both on a ScriptableObject made by CreateInstance.
            var obj = (ScriptableObject)Activator.CreateInstance(type, true);
            // The stub names the instance after its type, while Unity leaves a newly created
            // ScriptableObject's name empty.
            obj.name = type.Name;
            return obj;
        }
    }
}
