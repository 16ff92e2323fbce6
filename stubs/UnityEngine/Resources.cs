// Stand-in for UnityEngine.Resources: reads the project's assets from the Resources folder beside
// the program (src/Assets/Resources, copied to the output folder as Assets/Resources). Loaded assets
// are cached by type and full path under Root.
//
// A view (prefab) is <path>.json:
//   { "name": "Panel", "active": true,
//     "components": [ { "type": "LoginClausePanel", "enabled": true, "fields": { ... } } ],
//     "children": [ { "name": "Title", "components": [ { "type": "Text", "fields": { "text": "" } } ] } ] }
// Every object has a RectTransform. "type" is a component or asset class, by simple or full name.
// "fields" set fields or properties by name; a value is
//   - a JSON number, string or bool: converted to the member's type (an enum by name or number);
//   - { "ref": "a/b" }: the object at that path below the view's root ("" is the root itself); for a
//     component-typed member, its component of that type (or of the type named by "component");
//   - { "asset": "path" }: another asset, loaded by Resources.Load with the member's type;
//   - an array: an array or List of the element type, each item in these forms;
//   - for a UnityEvent member, an array of listeners
//     { "target": "a/b", "component": "Type", "method": "Name", "arg": optional fixed argument };
//   - any other object: a [Serializable] class or struct, its fields by name.
// A ScriptableObject is <path>.json: { "type": "UguiFxSettings", "fields": { ... } }.
// A TextAsset is the file <path>.json or <path>.txt as text. Art (Material, Sprite, Texture,
// AudioClip, RuntimeAnimatorController) needs no file: a blank placeholder named after the path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> Cache = new Dictionary<string, Object>();

        public static string Root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(GameObject));
        }

        public static Object Load(string path, Type type)
        {
            var key = type.Name + ":" + Path.GetFullPath(Path.Combine(Root, path));
            Object asset;
            if (!Cache.TryGetValue(key, out asset))
            {
                asset = Read(path, type);
                if (asset != null)
                {
                    Cache[key] = asset;
                }
            }
            return asset;
        }

        static Object Read(string path, Type type)
        {
            var name = Path.GetFileName(path);
            if (!typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type)
                && !typeof(ScriptableObject).IsAssignableFrom(type) && !typeof(TextAsset).IsAssignableFrom(type))
            {
                var art = (Object)Activator.CreateInstance(type == typeof(Object) ? typeof(Texture2D) : type, true);
                art.name = name;
                if (art is Material)
                {
                    ((Material)art).shader = Shader.Find(name);
                }
                return art;
            }
            var file = new[] { ".json", ".txt", "" }.Select(e => Path.Combine(Root, path + e)).FirstOrDefault(File.Exists);
            if (file == null)
            {
                return null;
            }
            var text = File.ReadAllText(file);
            if (type == typeof(TextAsset))
            {
                return new TextAsset { name = name, text = text };
            }
            var json = JObject.Parse(text);
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var asset = ScriptableObject.CreateInstance(FindType((string)json["type"]) ?? type);
                asset.name = name;
                new ViewReader(null).Fill(asset, (JObject)json["fields"]);
                return asset;
            }
            var root = new GameObject(name, false);
            var reader = new ViewReader(root);
            reader.Build(root, json);
            reader.Bind();
            return type == typeof(GameObject) || type == typeof(Object) ? root : (Object)root.GetComponent(type);
        }

        static bool _scriptsLoaded;

        /// <summary>
        /// Finds a component or asset type by full or simple name. As Unity has every script assembly
        /// loaded, a name not found among the loaded assemblies loads those beside the program first.
        /// </summary>
        internal static Type FindType(string name)
        {
            if (name == null)
            {
                return null;
            }
            var type = FindLoadedType(name);
            if (type == null && !_scriptsLoaded)
            {
                _scriptsLoaded = true;
                foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                {
                    try
                    {
                        Assembly.LoadFrom(file);
                    }
                    catch (BadImageFormatException)
                    {
                    }
                }
                type = FindLoadedType(name);
            }
            return type;
        }

        static Type FindLoadedType(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => (t.FullName == name || t.Name == name) && typeof(Object).IsAssignableFrom(t))
                .OrderBy(t => t.FullName == name ? 0 : 1)
                .FirstOrDefault();
        }

        class ViewReader
        {
            readonly GameObject _root;
            readonly List<KeyValuePair<object, JObject>> _pending = new List<KeyValuePair<object, JObject>>();

            internal ViewReader(GameObject root)
            {
                _root = root;
            }

            internal void Build(GameObject go, JObject json)
            {
                go.name = (string)json["name"] ?? go.name;
                go.activeSelfValue = (bool?)json["active"] ?? true;
                foreach (JObject item in (JArray)json["components"] ?? new JArray())
                {
                    var typeName = (string)item["type"];
                    var type = FindType(typeName) ?? throw new TypeLoadException("View component type not found: " + typeName);
                    var component = typeof(Transform).IsAssignableFrom(type) ? go.transform : (Component)Activator.CreateInstance(type, true);
                    if (!(component is Transform))
                    {
                        go.Attach(component);
                    }
                    var behaviour = component as Behaviour;
                    if (behaviour != null)
                    {
                        behaviour.enabledValue = (bool?)item["enabled"] ?? true;
                    }
                    if (item["fields"] != null)
                    {
                        _pending.Add(new KeyValuePair<object, JObject>(component, (JObject)item["fields"]));
                    }
                }
                foreach (JObject child in (JArray)json["children"] ?? new JArray())
                {
                    var childGo = new GameObject("GameObject", false);
                    childGo.transform.SetParent(go.transform, false);
                    Build(childGo, child);
                }
            }

            internal void Bind()
            {
                foreach (var pair in _pending)
                {
                    Fill(pair.Key, pair.Value);
                }
            }

            internal void Fill(object target, JObject fields)
            {
                foreach (var field in fields ?? new JObject())
                {
                    var type = target.GetType();
                    var member = (MemberInfo)type.GetField(field.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? type.GetProperty(field.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    for (var t = type.BaseType; member == null && t != null; t = t.BaseType)
                    {
                        member = t.GetField(field.Key, BindingFlags.Instance | BindingFlags.NonPublic);
                    }
                    var fieldInfo = member as FieldInfo;
                    var property = member as PropertyInfo;
                    if (member == null)
                    {
                        throw new MissingMemberException(type.Name, field.Key);
                    }
                    var memberType = fieldInfo != null ? fieldInfo.FieldType : property.PropertyType;
                    if (typeof(UnityEventBase).IsAssignableFrom(memberType))
                    {
                        var unityEvent = (UnityEventBase)(fieldInfo != null ? fieldInfo.GetValue(target) : property.GetValue(target));
                        foreach (JObject listener in (JArray)field.Value)
                        {
                            var targetGo = Find((string)listener["target"]);
                            var componentType = FindType((string)listener["component"]);
                            var listenerTarget = componentType == null ? (Object)targetGo : targetGo.GetComponent(componentType);
                            unityEvent.AddPersistent(listenerTarget, (string)listener["method"], ToValue(listener["arg"], typeof(object)), listener["arg"] != null);
                        }
                        continue;
                    }
                    var value = ToValue(field.Value, memberType);
                    if (fieldInfo != null)
                    {
                        fieldInfo.SetValue(target, value);
                    }
                    else
                    {
                        property.SetValue(target, value);
                    }
                }
            }

            GameObject Find(string path)
            {
                var found = string.IsNullOrEmpty(path) ? _root.transform : _root.transform.Find(path);
                if (found == null)
                {
                    throw new ArgumentException("View path not found: " + path + " in " + _root.name);
                }
                return found.gameObject;
            }

            object ToValue(JToken token, Type type)
            {
                if (token == null || token.Type == JTokenType.Null)
                {
                    return null;
                }
                var obj = token as JObject;
                if (obj != null && obj["ref"] != null)
                {
                    var go = Find((string)obj["ref"]);
                    var componentType = FindType((string)obj["component"]) ?? type;
                    return componentType == typeof(GameObject) || componentType == typeof(object) || componentType == typeof(Object) ? go : (object)go.GetComponent(componentType);
                }
                if (obj != null && obj["asset"] != null)
                {
                    return Load((string)obj["asset"], type == typeof(object) ? typeof(GameObject) : type);
                }
                var array = token as JArray;
                if (array != null)
                {
                    var itemType = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                    var items = array.Select(t => ToValue(t, itemType)).ToList();
                    if (type.IsArray)
                    {
                        var result = Array.CreateInstance(itemType, items.Count);
                        for (int i = 0; i < items.Count; i++)
                        {
                            result.SetValue(items[i], i);
                        }
                        return result;
                    }
                    var list = (IList)Activator.CreateInstance(type);
                    items.ForEach(i => list.Add(i));
                    return list;
                }
                if (obj != null)
                {
                    var instance = Activator.CreateInstance(type);
                    Fill(instance, obj);
                    return instance;
                }
                if (type.IsEnum)
                {
                    return token.Type == JTokenType.String ? Enum.Parse(type, (string)token) : Enum.ToObject(type, (int)token);
                }
                return type == typeof(object) ? ((JValue)token).Value : token.ToObject(type);
            }
        }
    }
}
