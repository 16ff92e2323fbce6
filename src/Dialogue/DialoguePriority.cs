using System;

namespace Dialogue
{
    #region DialoguePriority Enum

    /// <summary>
    /// 劇情的優先等級
    /// none NORMAL 雖然沒特別定義但會直接丟出去判斷
    /// ONCE 同一個劇情組id只會有一筆觸發完後就結束這個組
    /// CONDITION 同上但會判斷條件是否達成如果沒有達成就可繼續去找其他的劇情
    /// </summary>
    public enum DialoguePriority
    {
		/// <summary>
		/// Values are implicit, NONE 0 to NORMAL 3, so an unset priority reads as NONE.
		/// </summary>
		NONE		,	//沒有特別指定用什麼條件來做的類型
		ONCE		,	//同一個劇情組id只會有一筆觸發
		CONDITION	,	//同上但會判斷條件是否達成如果沒有達成就可繼續去找其他的劇情
		NORMAL			//雖然沒特別定義但會直接丟出去判斷
    }

    #endregion
}
