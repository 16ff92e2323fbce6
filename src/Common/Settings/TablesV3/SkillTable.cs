/*
 * Skill table whose rows declare only an Id, with a DefS sub-table fetched lazily under its key.
 * DefS rows keep their actives as Json pairs, and GetStructs converts those pairs into typed
 * Timing and ActiveId structs.
 */
using System.Collections.Generic;
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class SkillTable : TableBase<SkillTable.Row>
    {
        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }
        }

        /// <summary>
        /// Skill definitions: Structs lists the skill's actives as [timing, active id] pairs.
        /// </summary>
        public class DefSTable : TableBase<DefSTable.Row>
        {
            public struct Struct
            {
                public TimingType Timing;
                public int ActiveId;
            }

            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }
                [JsonName(1)]
                public Json Structs { get; set; }

                public List<Struct> GetStructs()
                {
                    var result = new List<Struct>();
                    // The null check in the loop condition makes a missing Structs give an empty
                    // list. Each pair's first element is cast to int and then to TimingType, and
                    // its second becomes ActiveId; for example, [[1, 30]] gives one Struct with
                    // TimingType 1 and ActiveId 30.
                    for (int i = 0; Structs != null && i < Structs.Count; i++)
                    {
                        result.Add(new Struct { Timing = (TimingType)(int)Structs[i][0], ActiveId = (int)Structs[i][1] });
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Fetched with an as cast, so a missing or mistyped table leaves the field null and it is
        /// asked for again on the next read.
        /// </summary>
        private DefSTable _defS;
        public DefSTable DefS { get { return _defS ?? (_defS = TableManager.GetTable("#skill#def_s") as DefSTable); } }
    }
}
