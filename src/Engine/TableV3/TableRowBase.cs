using System;
using System.Collections.Generic;
using System.Reflection;
using Common.Settings;
using Newtonsoft.Json.Linq;

namespace Engine.TableV3
{
    /// <summary>
    /// A table row: column i of the data fills the property marked [JsonName(i)].
    /// </summary>
    public abstract class TableRowBase : ITableRow
    {
        private static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> _props = new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        // Columns that the data left empty (null or past the end of the row): they read null.
        private HashSet<string> _empty;

        public virtual int Id { get; set; }

        /// <summary>
        /// The value of a column named in snake or pascal case ("items_3", "Gift3"); null for an
        /// unknown or empty column.
        /// </summary>
        public object this[string columnName]
        {
            get
            {
                var key = Normalize(columnName);
                PropertyInfo prop;
                if (!Props(GetType()).TryGetValue(key, out prop) || (_empty != null && _empty.Contains(key)))
                    return null;
                return prop.GetValue(this, null);
            }
        }

        internal static TableRowBase Create(Type rowType, JArray data)
        {
            var row = (TableRowBase)Activator.CreateInstance(rowType, true);
            foreach (var pair in Props(rowType))
            {
                var prop = pair.Value;
                var attr = prop.GetCustomAttribute<JsonNameAttribute>(true);
                if (attr == null)
                    continue;
                var cell = attr.Index < data.Count ? data[attr.Index] : null;
                if (cell == null || cell.Type == JTokenType.Null)
                {
                    (row._empty ?? (row._empty = new HashSet<string>())).Add(pair.Key);
                    continue;
                }
                prop.SetValue(row, prop.PropertyType == typeof(Json) ? new Json(cell) : cell.ToObject(prop.PropertyType), null);
            }
            return row;
        }

        private static string Normalize(string name)
        {
            return name.Replace("_", "").ToLowerInvariant();
        }

        private static Dictionary<string, PropertyInfo> Props(Type type)
        {
            Dictionary<string, PropertyInfo> map;
            lock (_props)
            {
                if (!_props.TryGetValue(type, out map))
                {
                    map = new Dictionary<string, PropertyInfo>();
                    foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (p.GetIndexParameters().Length == 0)
                            map[Normalize(p.Name)] = p;
                    }
                    _props[type] = map;
                }
            }
            return map;
        }
    }
}
