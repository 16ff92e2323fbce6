namespace Assets.Timeline
{
    /// <summary>
    /// 事記-時間軸-事件資料
    /// </summary>
    public class TimelineEventItemInfo
    {
        /// <summary>
        /// 事件名稱
        /// </summary>
        public string Name { get; set; }
        public TimelineEventType Type { get; set; }
        /// <summary>
        /// 事件數值，依Type決定各位置的意義
        /// </summary>
        public Json Data { get; set; }
        public ActivityCalendarV2.Season Season { get; set; }
    }
}
