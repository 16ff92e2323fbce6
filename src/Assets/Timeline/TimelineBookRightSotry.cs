/*
 * Decides whether the story replay button on a timeline page can be pressed, and greys the page
 * out when it cannot. Meeting events check the recorded stories of the card's story battles, or a
 * positive Data[1]. Break events check that the first battle of the foothold battle entry at
 * Data[0] has dialogue with stories. Every other event type is playable. UpdateUI then passes the
 * result to BtnEnable and to the button's interactable flag.
 */
using System.Collections.Generic;
using Common;
using Common.Data.PBDatas;
using Common.Players;
using Common.Settings;
using Engine.Datas;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Timeline
{
    public class TimelineBookRightSotry : TimelineBookRightPageBase
    {
        public ButtonEx2 BtnPlay;
        /// <summary>
        /// These materials are swapped onto child Text and other Graphics while the page is
        /// disabled.
        /// </summary>
        public Material ImageDiableMeterial, TextDiableMeterial;

        public override void UpdateUI(TimelineEventItemInfo info)
        {
            bool isPlay = false;
            // For a meeting, the story is replayable once either the start or the end story of any
            // of the card's story battles is recorded. An id of 0 has no card and so no battles.
            if (info.Type == TimelineEventType.MEET)
            {
                var player = new PlayerBase((int)info.Data[0]);

                if (player.CardId != 0 && PBSettingsV3.Card[player.CardId].StoryBattles != null)
                {
                    StoryManager.SubFootholdStoryData data;


                    foreach (var storyBattles in PBSettingsV3.Card[player.CardId].StoryBattles)
                    {
                        // A battle with no dialogue data is skipped, and the search goes on to the
                        // next battle.
                        data = StoryManager.GetBattleIdDialogueData((int)storyBattles.Value);

                        if (data == null)
                        {
                            continue;
                        }

                        if (global::Common.Data.PBDatas.UserData.IsInRecord(global::Common.Data.UserData.RecordType.STORY, data.StartStoryId) || global::Common.Data.PBDatas.UserData.IsInRecord(global::Common.Data.UserData.RecordType.STORY, data.EndStoryId))
                        {
                            isPlay = true;
                            break;
                        }
                    }
                }


                // A positive Data[1] makes the story playable even when no recorded story was
                // found. A value of 0 or less keeps the search result.
                isPlay = ((int)info.Data[1] > 0) ? true : isPlay;
                BtnPlay.interactable = isPlay;
               
            }
            else if (info.Type == TimelineEventType.BREAK)
            {
                // Only the first battle of the set decides whether a break event can replay.
                var id = (int)PBSettingsV3.FootholdBattle.List[(int)info.Data[0]].BattleSet[0];

                var data = StoryManager.GetSubFootholdDialogueData(id);

                // Dialogue data that exists but counts zero stories still leaves the button off.
                isPlay = data != null && data.TotalStoryCount != 0;
               
            }
            else 
            {
                isPlay = true;
            }
            BtnEnable(isPlay);
            BtnPlay.interactable = isPlay;

        }

        /// <summary>
        /// Disabling gives every child Text one material and every other child Graphic another,
        /// then turns shadows off. Enabling sets all materials back to null and turns shadows on.
        /// GetComponentsInChildren is called without includeInactive, so only active children are
        /// changed.
        /// </summary>
        public void BtnEnable(bool enable)
        {
            if (!enable)
            {
                foreach (var elem in GetComponentsInChildren<Graphic>())
                {
                    if (elem is Text)
                    {
                        elem.material = TextDiableMeterial;
                    }
                    else
                    {
                        elem.material = ImageDiableMeterial;
                    }

                }

                foreach (var shadow in GetComponentsInChildren<Shadow>())
                {
                    shadow.enabled = false;
                }


            }
            else
            {
                foreach (var elem in GetComponentsInChildren<Graphic>())
                {
                    if (elem is Text)
                    {
                        elem.material = null;
                    }
                    else
                    {
                        elem.material = null;
                    }
                }

                foreach (var shadow in GetComponentsInChildren<Shadow>())
                {
                    shadow.enabled = true;
                }
            }
        }
    }
}
