using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    /// <summary>
    /// Guide book pictures by sub page: the book pages and the operating guides.
    /// </summary>
    public class GuideBookTable : TableBase<GuideBookTable.Row>
    {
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
            }
        }
    }
}
