/*
 * Groups four plot review tables, for strings, main story chapters, main story verses and hero
 * stages, behind one object that holds no rows itself. Its explicit ITable members return the
 * shared NullableRow for every id and refuse adding or checking rows, so real data is reached only
 * through the typed properties. Each property fetches its sub-table from the table manager by a
 * fixed key on first use and caches it in a private field.
 */
namespace Common.Settings.TablesV3
{
    public class PlotReviewTable : Engine.TableV3.ITable
    {
        /// <summary>
        /// Any id, whether present or not, yields the same NullableRow.Instance through the ITable
        /// interface.
        /// </summary>
        Engine.TableV3.ITableRow Engine.TableV3.ITable.this[int id] { get { return Engine.TableV3.NullableRow.Instance; } }
        /// <summary>
        /// AddRow and ContainsRow both throw NotSupportedException when reached through ITable,
        /// because this object stores no rows.
        /// </summary>
        void Engine.TableV3.ITable.AddRow(object row) { throw new System.NotSupportedException(); }
        bool Engine.TableV3.ITable.ContainsRow(int id) { throw new System.NotSupportedException(); }
        public class StringTable : Engine.TableV3.TableBase<StringTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public string Msg { get; set; }
            }
        }

        /// <summary>
        /// Chapter rows pair a Difficulty with a Chapter number; ChapterNameId is kept as a plain
        /// int and is not resolved to text here.
        /// </summary>
        public class MainStoryChapterTable : Engine.TableV3.TableBase<MainStoryChapterTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                [Common.Settings.JsonName(1)]
                public int Difficulty { get; set; }
                [Common.Settings.JsonName(2)]
                public int Chapter { get; set; }
                [Common.Settings.JsonName(3)]
                public int ChapterNameId { get; set; }
            }
        }

        public class MainStoryVerseTable : Engine.TableV3.TableBase<MainStoryVerseTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                /// <summary>
                /// ChapterId links a verse to a chapter row by value only; nothing in this class
                /// resolves it.
                /// </summary>
                [Common.Settings.JsonName(1)]
                public int ChapterId { get; set; }
                [Common.Settings.JsonName(2)]
                public int Verse { get; set; }
                [Common.Settings.JsonName(3)]
                public int StageTitleId { get; set; }
                [Common.Settings.JsonName(4)]
                public int StageNameId { get; set; }
                [Common.Settings.JsonName(5)]
                public int JigsawId { get; set; }
                [Common.Settings.JsonName(6)]
                public int BattleId { get; set; }
                [Common.Settings.JsonName(7)]
                public int IsTrueStage { get; set; }
                /// <summary>
                /// True only when IsTrueStage is exactly 1; 0, 2 or any other value reads as false.
                /// </summary>
                public bool IsTrueStages { get { return IsTrueStage == 1; }}
            }
        }

        public class HeroStageTable : Engine.TableV3.TableBase<HeroStageTable.Row>
        {
            public class Row : Engine.TableV3.TableRowBase
            {
                [Common.Settings.JsonName(0)]
                public override int Id { get; set; }
                /// <summary>
                /// HeroId and Awake tie the stage to a hero; the title and name ids are stored raw,
                /// as in the verse rows.
                /// </summary>
                [Common.Settings.JsonName(1)]
                public int HeroId { get; set; }
                [Common.Settings.JsonName(2)]
                public int Awake { get; set; }
                [Common.Settings.JsonName(3)]
                public int StageTitleId { get; set; }
                [Common.Settings.JsonName(4)]
                public int StageNameId { get; set; }
            }
        }

        /// <summary>
        /// Each field stays null until its matching property first reads it; a null from GetTable
        /// leaves the field null, so the next access tries again.
        /// </summary>
        private PlotReviewTable.StringTable _string = null;
        private PlotReviewTable.MainStoryChapterTable _mainStoryChapter = null;
        private PlotReviewTable.MainStoryVerseTable _mainStoryVerse = null;
        private PlotReviewTable.HeroStageTable _heroStage = null;
        public PlotReviewTable.StringTable String
        {
            // The cast is an explicit reference cast, so a table of another type registered under
            // this key would make it throw InvalidCastException.
            get { return (_string ?? (_string = (PlotReviewTable.StringTable)Engine.TableV3.TableManager.GetTable("#plot_review#string"))); }
        }
        public PlotReviewTable.MainStoryChapterTable MainStoryChapter
        {
            get { return (_mainStoryChapter ?? (_mainStoryChapter = (PlotReviewTable.MainStoryChapterTable)Engine.TableV3.TableManager.GetTable("#plot_review#main_story_chapter"))); }
        }
        public PlotReviewTable.MainStoryVerseTable MainStoryVerse
        {
            get { return (_mainStoryVerse ?? (_mainStoryVerse = (PlotReviewTable.MainStoryVerseTable)Engine.TableV3.TableManager.GetTable("#plot_review#main_story_verse"))); }
        }
        public PlotReviewTable.HeroStageTable HeroStage
        {
            get { return (_heroStage ?? (_heroStage = (PlotReviewTable.HeroStageTable)Engine.TableV3.TableManager.GetTable("#plot_review#hero_stage"))); }
        }
    }
}
