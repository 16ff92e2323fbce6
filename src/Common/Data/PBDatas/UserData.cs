using System.Collections.Generic;
using GuideBook;

namespace Common.Data.PBDatas
{
    /// <summary>
    /// The player's own records.
    /// </summary>
    public static class UserData
    {
        private static readonly HashSet<SubPageType> _guideRecord = new HashSet<SubPageType>();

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
