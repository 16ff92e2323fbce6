/*
 * Reads a battle's story groups from the Dialogue table and plays stories one at a time through a
 * ticket queue. Each Add…AndShow call returns AddStoryAndShow's coroutine. That coroutine takes a
 * ticket, waits for _nowServing to reach it and shows all lines of its groups in one StoryDialogue
 * on MainControl.NowCanvas. It then moves the queue on and calls the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Settings;
using UnityEngine;

/// <summary>
/// 劇情播放：劇情的每一句取自Dialogue表，依加入的順序一個接一個在對話框播放，播完呼叫callback
/// </summary>
public static class StoryManager
{
    /// <summary>
    /// 一場戰鬥的劇情：開始、戰鬥中、結束
    /// </summary>
    public class SubFootholdStoryData
    {
        public int StartStoryId { get; set; }
        public int EndStoryId { get; set; }
        public List<int> BattleStoryIds = new List<int>();

        /// <summary>
        /// Start and end count only when their group id is not 0, since 0 stands for none; start
        /// group 5, no end group and battle groups 7 and 8 give 1 + 0 + 2 = 3.
        /// </summary>
        public int TotalStoryCount
        {
            get { return (StartStoryId != 0 ? 1 : 0) + (EndStoryId != 0 ? 1 : 0) + BattleStoryIds.Count; }
        }
    }

    const string DIALOGUE_PATH = "Story/StoryDialogue";

    /// <summary>
    /// 排隊號碼：每次加入取一號，輪到才播放
    /// </summary>
    static int _nextTicket, _nowServing;

    /// <summary>
    /// 取得關卡戰鬥的劇情，沒有劇情時TotalStoryCount為0
    /// </summary>
    public static SubFootholdStoryData GetSubFootholdDialogueData(int battleId)
    {
        var data = new SubFootholdStoryData();
        foreach (var row in PBSettingsV3.Dialogue.Rows.Where(r => r.BattleId == battleId))
        {
            // A group spans several rows, one per line, so a group that is already recorded is
            // skipped and each group is taken once.
            if (row.Group == data.StartStoryId || row.Group == data.EndStoryId || data.BattleStoryIds.Contains(row.Group))
                continue;

            // Other progress values are ignored, and a later new start or end group for the same
            // battle replaces the earlier one.
            switch ((StoryProgressType)row.Progress)
            {
                case StoryProgressType.START:
                    data.StartStoryId = row.Group;
                    break;
                case StoryProgressType.END:
                    data.EndStoryId = row.Group;
                    break;
                case StoryProgressType.BATTLE:
                    data.BattleStoryIds.Add(row.Group);
                    break;
            }
        }
        return data;
    }

    /// <summary>
    /// 取得戰鬥的劇情，沒有劇情時為null
    /// </summary>
    public static SubFootholdStoryData GetBattleIdDialogueData(int battleId)
    {
        var data = GetSubFootholdDialogueData(battleId);
        return data.TotalStoryCount == 0 ? null : data;
    }

    /// <summary>
    /// 地圖的開始/結束劇情
    /// </summary>
    public static IEnumerator AddMapStoryAndShow(StoryProgressType progress, int mapId, bool isReview, Action callback = null)
    {
        var map = PBSettingsV3.Map[mapId];
        return AddStoryAndShow(callback, progress == StoryProgressType.START ? map.StoryStart : map.StoryEnd);
    }

    /// <summary>
    /// 關卡的開始/結束劇情
    /// </summary>
    public static IEnumerator AddJigsawStoryAndShow(StoryProgressType progress, int jigsawId, SubFootholdStoryData data, bool isReview = false, string title = "", Action callback = null)
    {
        return AddBattleIDStoryAndShow(progress, data, isReview, callback);
    }

    /// <summary>
    /// 戰鬥中的劇情
    /// </summary>
    public static IEnumerator AddJigsawBattleStoryAndShow(SubFootholdStoryData data)
    {
        return AddStoryAndShow(null, data.BattleStoryIds.ToArray());
    }

    /// <summary>
    /// 戰鬥的開始/結束劇情
    /// </summary>
    public static IEnumerator AddBattleIDStoryAndShow(StoryProgressType progress, SubFootholdStoryData data, bool isReview, Action callback = null)
    {
        return AddStoryAndShow(callback, progress == StoryProgressType.START ? data.StartStoryId : data.EndStoryId);
    }

    /// <summary>
    /// 加入劇情並等輪到時播放 (id 0為沒有劇情)
    /// </summary>
    static IEnumerator AddStoryAndShow(Action callback, params int[] storyIds)
    {
        // Being an iterator, this takes its ticket on its first step, not when it is called, so
        // stories play in the order their coroutines start: tickets 0, 1 and 2 run as _nowServing
        // counts 0, 1, 2.
        int ticket = _nextTicket++;
        while (ticket != _nowServing)
        {
            yield return null;
        }

        // Lines follow the order of storyIds, and each group keeps its table order; an id of 0
        // gives no lines, so a story with none shows nothing yet still moves the queue on and
        // calls callback.
        var lines = storyIds.SelectMany(id => PBSettingsV3.Dialogue.Rows.Where(r => id != 0 && r.Group == id)).ToList();
        if (lines.Count > 0)
        {
            var dialogue = MainControl.NowCanvas.ExAddChild(Resources.Load<GameObject>(DIALOGUE_PATH)).GetComponent<StoryDialogue>();
            yield return dialogue.Play(lines);
            UnityEngine.Object.Destroy(dialogue.gameObject);
        }

        // This is advanced only after the last line is clicked through; a coroutine stopped before
        // this line leaves every later ticket waiting for good.
        _nowServing++;
        if (callback != null)
        {
            callback();
        }
    }
}
