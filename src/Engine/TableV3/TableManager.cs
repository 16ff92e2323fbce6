using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Engine.TableV3
{
    /// <summary>
    /// Loads the tables from the shipped data (Resources "Tables": key -> rows, each row an array
    /// by column). A key such as "#star#string" names the class StarTable.StringTable.
    /// </summary>
    public class TableManager
    {
        public const string DataFile = "Tables";
        private const string TableNamespace = "Common.Settings.TablesV3.";

        private static JObject _data;
        private static readonly Dictionary<string, ITable> _tables = new Dictionary<string, ITable>();

        /// <summary>
        /// Gives the table of a key, built once and cached; null when no table class has that name.
        /// </summary>
        public static ITable GetTable(string key)
        {
            lock (_tables)
                return Load(key);
        }

        private static ITable Load(string key)
        {
            ITable table;
            if (_tables.TryGetValue(key, out table))
                return table;

            var type = FindType(key);
            if (type == null)
            {
                DebugEx.LogError("TableManager: no table for ", key);
                return null;
            }
            table = (ITable)Activator.CreateInstance(type);
            var rows = Data[key] as JArray;
            if (rows != null)
            {
                var rowType = RowType(type);
                foreach (var row in rows)
                    table.AddRow(TableRowBase.Create(rowType, (JArray)row));
            }
            _tables[key] = table;
            return table;
        }

        /// <summary>
        /// Drops every loaded table and the data, so the next GetTable reads the data again.
        /// </summary>
        public static void Reset()
        {
            lock (_tables)
            {
                _tables.Clear();
                _data = null;
            }
        }

        private static JObject Data
        {
            get
            {
                if (_data == null)
                {
                    _data = JObject.Parse(UnityEngine.Resources.Load<UnityEngine.TextAsset>(DataFile).text);
                }
                return _data;
            }
        }

        // "#league_instance#list_sub" -> Common.Settings.TablesV3.LeagueInstanceTable+ListSubTable
        private static Type FindType(string key)
        {
            var name = new StringBuilder(TableNamespace);
            var parts = key.Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    name.Append('+');
                foreach (var word in parts[i].Split('_'))
                {
                    if (word.Length > 0)
                        name.Append(char.ToUpperInvariant(word[0])).Append(word, 1, word.Length - 1);
                }
                name.Append("Table");
            }
            var type = typeof(TableManager).Assembly.GetType(name.ToString());
            return type != null && typeof(ITable).IsAssignableFrom(type) ? type : null;
        }

        private static Type RowType(Type tableType)
        {
            for (var t = tableType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(TableBase<>))
                    return t.GetGenericArguments()[0];
            }
            throw new InvalidOperationException(tableType + " holds no rows");
        }
    }
}
