using System.Collections.Generic;
using GuideBook;

namespace Common.Data
{
    /// <summary>
    /// The player's own records.
    /// </summary>
    public class UserData
    {
        private readonly HashSet<SubPageType> _guideRecord = new HashSet<SubPageType>();

        /// <summary>
        /// True once the operating guide of the sub page has been shown.
        /// </summary>
        public bool IsInGuideRecord(SubPageType type)
        {
            return _guideRecord.Contains(type);
        }

        public void SetGuideRecord(SubPageType type)
        {
            _guideRecord.Add(type);
        }
    }
}
