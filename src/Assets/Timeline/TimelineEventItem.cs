/*
 * Shows one timeline event. SetData stores the info, then calls the virtual UpdateUI, which writes
 * the name and the season's enum name and then calls the virtual SetNamePosition. Subclasses can
 * change either step through the protected info.
 */
using HeavyDutyInspector;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    /// <summary>
    /// 事記-時間軸-事件項目
    /// </summary>
    public class TimelineEventItem : MonoBehaviour
    {
        [Comment("事件名稱", CommentType.Info)]
        public Text TxName;
        [Comment("季節名稱", CommentType.Info)]
        public Text TxSeason;

        protected TimelineEventItemInfo _info;

        /// <summary>
        /// 設定資料
        /// </summary>
        public void SetData(int index, TimelineEventItemInfo info)
        {
            _info = info;
            UpdateUI();
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        protected virtual void UpdateUI()
        {
            TxName.text = _info.Name;
            TxSeason.text = _info.Season.ToString();
            SetNamePosition();
        }

        /// <summary>
        /// 確認有沒有名稱，沒有就隱藏
        /// </summary>
        protected virtual void SetNamePosition()
        {
            // The check reads the text already written, so an empty or null Name hides the name
            // object.
            TxName.gameObject.SetActive(!string.IsNullOrEmpty(TxName.text));
        }
    }
}
