using System.Collections.Generic;
using Common.Data.UserData;

namespace Common.Data.PBDatas
{
    /// <summary>
    /// 玩家資料：各種紀錄
    /// </summary>
    public static class UserData
    {
        static readonly Dictionary<RecordType, HashSet<int>> _records = new Dictionary<RecordType, HashSet<int>>();

        /// <summary>
        /// 設定某種紀錄的全部id (由伺服器資料帶入)
        /// </summary>
        public static void SetRecords(RecordType type, IEnumerable<int> ids)
        {
            _records[type] = new HashSet<int>(ids);
        }

        /// <summary>
        /// 是否已在紀錄中
        /// </summary>
        public static bool IsInRecord(RecordType type, int id)
        {
            HashSet<int> ids;
            return _records.TryGetValue(type, out ids) && ids.Contains(id);
        }
    }
}
