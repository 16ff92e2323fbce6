using System;
using System.Collections.Generic;
using Common.Data.UserData;
using GuideBook;

namespace Common.Data.PBDatas
{
    /// <summary>
    /// The player's own records: the ones from the server ({ "STORY": [story id...] }, one id list
    /// per RecordType) and the guides shown.
    /// </summary>
    public static class UserData
    {
        static readonly Dictionary<RecordType, HashSet<int>> _records = new Dictionary<RecordType, HashSet<int>>();
        private static readonly HashSet<SubPageType> _guideRecord = new HashSet<SubPageType>();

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

        /// <summary>
        /// True once the operating guide of the sub page has been shown.
        /// </summary>
        public static bool IsInGuideRecord(SubPageType type)
        {
            return _guideRecord.Contains(type);
        }

        public static void SetGuideRecord(SubPageType type)
        {
            _guideRecord.Add(type);
        }
    }
}
