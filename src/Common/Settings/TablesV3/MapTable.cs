using System;
using System.Collections;
using Engine.Datas;
using Engine.TableV3;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Settings.TablesV3
{
    public class MapTable : TableBase<MapTable.Row>
    {
        private MapTable.JigsawTable _jigsaw = null;

        public MapTable.JigsawTable Jigsaw
        {
            get { return _jigsaw ?? (_jigsaw = (MapTable.JigsawTable)TableManager.GetTable("#map#jigsaw")); }
        }

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }

            /// <summary>
            /// Story ids played when the map is found and finished; 0 means none.
            /// </summary>
            [JsonName(1)]
            public int StoryStart { get; set; }

            [JsonName(2)]
            public int StoryEnd { get; set; }

            /// <summary>
            /// The text shown when the map is found.
            /// </summary>
            [JsonName(3)]
            public string StartMsg { get; set; }
        }

        /// <summary>
        /// Puzzles; Picture names the image under Resources "images/Jigsaw/".
        /// </summary>
        public class JigsawTable : TableBase<MapTable.JigsawTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                [JsonName(1)]
                public string Picture { get; set; }

                /// <summary>
                /// Adds the puzzle picture alone under parent, then hands it to callback.
                /// </summary>
                public IEnumerator addJigsawOnly(GameObject parent, StorageType storage, Action<GameObject> callback)
                {
                    var obj = new GameObject(Picture);
                    obj.transform.SetParent(parent.transform, false);
                    obj.AddComponent<RawImage>().texture = Resources.Load<Texture>("images/Jigsaw/" + Picture);
                    if (callback != null)
                        callback(obj);
                    yield break;
                }
            }
        }
    }
}
