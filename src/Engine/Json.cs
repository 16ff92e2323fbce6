/*
 * Wraps a Newtonsoft JToken behind a small read API: indexers by key or position return new
 * wrappers around the child tokens, or null when absent, explicit casts pull plain values out, and
 * enumeration yields name/value pairs for objects and arrays alike.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Engine
{
    /// <summary>
    /// The game's JSON value (object, array or plain value), built on Newtonsoft's JToken. A missing
    /// key or position reads null; a cast of a value of another type throws.
    /// </summary>
    public class Json : IEnumerable<KeyValuePair<string, Json>>
    {
        private JToken _token;

        public Json()
        {
            _token = new JObject();
        }

        public Json(JToken token)
        {
            // A null token becomes a JSON null value, so _token is never null.
            _token = token ?? JValue.CreateNull();
        }

        public static Json Parse(string text)
        {
            return new Json(JToken.Parse(text));
        }

        public static Json Parse(object obj)
        {
            // FromObject turns a string into a JSON string value rather than parsing it;
            // HttpNetControl relies on this for replies that are not JSON.
            return new Json(obj == null ? JValue.CreateNull() : JToken.FromObject(obj));
        }

        public bool IsArray
        {
            get { return _token.Type == JTokenType.Array; }
            set
            {
                // Switching kind replaces the content with an empty array or object; setting false
                // on a plain value leaves it unchanged.
                if (value != IsArray)
                {
                    _token = value ? (JToken)new JArray() : new JObject();
                }
            }
        }

        public bool IsObject
        {
            get { return _token.Type == JTokenType.Object; }
        }

        public int Count
        {
            get
            {
                var container = _token as JContainer;
                // A plain value or a JSON null counts as 0.
                return container == null ? 0 : container.Count;
            }
        }

        public Json this[string key]
        {
            get
            {
                var obj = _token as JObject;
                JToken child;
                return obj != null && obj.TryGetValue(key, out child) ? new Json(child) : null;
            }
        }

        public Json this[int index]
        {
            get
            {
                var array = _token as JArray;
                // An index outside 0..Count-1, or a token that is not an array, gives null instead
                // of throwing.
                return array != null && index >= 0 && index < array.Count ? new Json(array[index]) : null;
            }
        }

        public static explicit operator int(Json json) { return (int)json._token; }
        public static explicit operator long(Json json) { return (long)json._token; }
        public static explicit operator float(Json json) { return (float)json._token; }
        public static explicit operator bool(Json json) { return (bool)json._token; }
        /// <summary>
        /// Only the string cast accepts a null Json; the others throw when given the null that a
        /// missing key returns.
        /// </summary>
        public static explicit operator string(Json json) { return json == null ? null : (string)json._token; }

        public IEnumerator<KeyValuePair<string, Json>> GetEnumerator()
        {
            var obj = _token as JObject;
            if (obj != null)
            {
                foreach (var pair in obj)
                {
                    yield return new KeyValuePair<string, Json>(pair.Key, new Json(pair.Value));
                }
            }
            var array = _token as JArray;
            if (array != null)
            {
                for (int i = 0; i < array.Count; i++)
                {
                    // Array positions come out as keys "0", "1" and so on; a plain value yields no
                    // pairs at all.
                    yield return new KeyValuePair<string, Json>(i.ToString(), new Json(array[i]));
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return _token.ToString(Formatting.None);
        }
    }
}
