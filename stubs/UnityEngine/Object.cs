// Stand-in for UnityEngine.Object: names, destruction with Unity's null semantics (a destroyed
// object compares equal to null and is false in a bool test), and Instantiate of whole hierarchies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return destroyed;
            }
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static void Destroy(Object obj)
        {
            // Destruction happens at once here. Unity's Destroy waits until after the current
            // Update loop, so the object stays usable until then.
            DestroyImmediate(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!obj)
            {
                return;
            }
            var go = obj as GameObject;
            if (go != null)
            {
                go.DestroyHierarchy();
                return;
            }
            var component = obj as Component;
            if (component != null)
            {
                component.gameObject.RemoveComponent(component);
                return;
            }
            obj.destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, (Transform)null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            // worldPositionStays is ignored, and the clone is placed as with the two-argument
            // overload.
            return (T)Instantiate((Object)original, parent);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            var component = original as Component;
            var source = component != null ? component.gameObject : original as GameObject;
            if (source == null)
            {
                return Cloner.CloneAsset(original);
            }
            var map = new Dictionary<Object, Object>();
            var clone = Cloner.CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            Cloner.FillFields(map);
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            else
            {
                Lifecycle.SetScene(clone, true);
                GameObject.Roots.Add(clone);
                clone.Activate();
            }
            return component != null ? map[component] : clone;
        }

        /// <summary>
        /// This does nothing in the stub. Unity moves the object into a scene that survives scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

    }

    /// <summary>
    /// Copies a hierarchy the way Unity's Instantiate does: every object and component is new,
    /// serialized fields are copied, and references into the copied hierarchy point at the copies.
    /// </summary>
    internal static class Cloner
    {
        internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, false);
            clone.activeSelfValue = source.activeSelf;
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.CopyFrom(source.transform);
            foreach (var component in source.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.name = component.name;
                clone.Attach(copy);
                map[component] = copy;
            }
            foreach (var child in source.transform.children)
            {
                CloneTree(child.gameObject, map).transform.SetParent(clone.transform, false);
            }
            return clone;
        }

        internal static void FillFields(Dictionary<Object, Object> map)
        {
            foreach (var pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
        }

        internal static Object CloneAsset(Object original)
        {
            var copy = (Object)Activator.CreateInstance(original.GetType(), true);
            copy.name = original.name + "(Clone)";
            CopyFields(original, copy, new Dictionary<Object, Object>());
            return copy;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.Name.Contains("k__BackingField") && t.Assembly == typeof(Object).Assembly)
                    {
                        yield return field;
                    }
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false) || field.Name.Contains("<"))
                    {
                        continue;
                    }
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField), true))
                    {
                        yield return field;
                    }
                }
            }
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (var field in SerializedFields(source.GetType()))
            {
                object value;
                if (TryCopy(field.GetValue(source), field.FieldType, map, out value))
                {
                    field.SetValue(target, value);
                }
            }
        }

        static bool TryCopy(object value, Type type, Dictionary<Object, Object> map, out object copy)
        {
            copy = value;
            if (value == null || type.IsPrimitive || type.IsEnum || value is string || type.IsValueType)
            {
                return true;
            }
            var obj = value as Object;
            if (obj != null)
            {
                Object mapped;
                copy = map.TryGetValue(obj, out mapped) ? mapped : obj;
                return true;
            }
            var unityEvent = value as Events.UnityEventBase;
            if (unityEvent != null)
            {
                copy = unityEvent.CloneWith(o => o != null && map.ContainsKey(o) ? map[o] : o);
                return true;
            }
            if (type.IsArray)
            {
                var array = (Array)value;
                var result = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object item;
                    TryCopy(array.GetValue(i), type.GetElementType(), map, out item);
                    result.SetValue(item, i);
                }
                copy = result;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value)
                {
                    object itemCopy;
                    TryCopy(item, type.GetGenericArguments()[0], map, out itemCopy);
                    list.Add(itemCopy);
                }
                copy = list;
                return true;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                copy = Activator.CreateInstance(type);
                CopyFields(value, copy, map);
                return true;
            }
            return false;
        }
    }
}
