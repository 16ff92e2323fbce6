using System;
using System.Collections.Generic;
using Common.Data.UserData;

namespace Common.Data.PBDatas
{
    /// <summary>
    /// The user's records from the server: { "STORY": [story id...] }, one id list per RecordType.
    /// </summary>
    public static class UserData
    {
        static readonly Dictionary<RecordType, HashSet<int>> _records = new Dictionary<RecordType, HashSet<int>>();

        public static void SetData(Json data)
        {
            _records.Clear();
            foreach (var pair in data)
            {
                var ids = new HashSet<int>();
                foreach (var id in pair.Value)
                {
                    ids.Add((int)id.Value);
                }
                _records[(RecordType)Enum.Parse(typeof(RecordType), pair.Key)] = ids;
            }
        }

        public static bool IsInRecord(RecordType type, int id)
        {
            HashSet<int> ids;
            return _records.TryGetValue(type, out ids) && ids.Contains(id);
        }
    }
}
