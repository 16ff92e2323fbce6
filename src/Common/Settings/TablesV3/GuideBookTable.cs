/*
 * Guide book table with two picture sub-tables, each fetched from TableManager by its key on first
 * read and cached in its field. Book rows keep their per-page file lists as Json. Operating rows
 * keep a file id, a file version and talk id lists. GetTalks turns those id lists into text by
 * reading PBSettingsV3.String for every id.
 */
using System.Collections.Generic;
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// Guide book pictures by sub page: the book pages and the operating guides.
    /// </summary>
    public class GuideBookTable : TableBase<GuideBookTable.Row>
    {
        /// <summary>
        /// Both fields start null and are set by their getters. A null from GetTable leaves a field
        /// null, so the next read asks TableManager again.
        /// </summary>
        private GuideBookTable.BookImgTable _bookImg = null;
        private GuideBookTable.OperatingImgTable _operatingImg = null;

        public GuideBookTable.BookImgTable BookImg
        {
            get { return _bookImg ?? (_bookImg = (GuideBookTable.BookImgTable)TableManager.GetTable("#guide_book#book_img")); }
        }

        public GuideBookTable.OperatingImgTable OperatingImg
        {
            get { return _operatingImg ?? (_operatingImg = (GuideBookTable.OperatingImgTable)TableManager.GetTable("#guide_book#operating_img")); }
        }

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }
        }

        public class BookImgTable : TableBase<GuideBookTable.BookImgTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                /// <summary>
                /// One [file name, version] pair per page.
                /// </summary>
                [JsonName(1)]
                public Json FileList { get; set; }
            }
        }

        public class OperatingImgTable : TableBase<GuideBookTable.OperatingImgTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                [JsonName(1)]
                public int FileId { get; set; }

                [JsonName(2)]
                public int FileVersion { get; set; }

                /// <summary>
                /// One list of String table ids per guide step.
                /// </summary>
                [JsonName(3)]
                public Json TalkList { get; set; }

                /// <summary>
                /// The talk lines of each step, read from the String table.
                /// </summary>
                public List<string[]> GetTalks()
                {
                    List<string[]> li = new List<string[]>();
                    // Walks TalkList as key/value pairs, so each guide step is one entry whose
                    // value is a list of String ids. The keys are not read, and steps come out in
                    // the order the Json enumerates them.
                    foreach (KeyValuePair<string, Json> kvp in TalkList)
                    {
                        // One slot per id. For example, a step with ids [5, 9] gives a two-line
                        // array holding the Msg of String rows 5 and 9.
                        string[] msg = new string[kvp.Value.Count];
                        for (int i = 0; i < msg.Length; i++)
                        {
                            // Every id must resolve to a String row, because Msg is read straight
                            // off the lookup with no null check.
                            msg[i] = PBSettingsV3.String[(int)kvp.Value[i]].Msg;
                        }
                        li.Add(msg);
                    }
                    return li;
                }
            }
        }
    }
}
