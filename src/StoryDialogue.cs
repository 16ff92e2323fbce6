/*
 * Play polls _next every frame and OnClickNext sets it, so one click moves on by one line, and an
 * empty list ends at once.
 */
using System.Collections;
using System.Collections.Generic;
using Common.Settings.TablesV3;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 劇情對話框：一句一句顯示，點擊換下一句
/// </summary>
public class StoryDialogue : MonoBehaviour
{
    public Text TxName;
    public Text TxMsg;

    bool _next;

    /// <summary>
    /// 依序顯示每一句，每句等到點擊才繼續
    /// </summary>
    public IEnumerator Play(List<DialogueTable.Row> lines)
    {
        foreach (var line in lines)
        {
            TxName.text = line.Name;
            TxMsg.text = line.Msg;
            // This is reset for each line; otherwise the last click would let every later line
            // pass without waiting.
            _next = false;
            while (!_next)
            {
                yield return null;
            }
        }
    }

    public void OnClickNext()
    {
        _next = true;
    }
}
