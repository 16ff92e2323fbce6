/*
 * Map object for a floor tile that looks up its row in the battle floor table by Id each time a
 * property is read, taking its name, message, image, group and overlap rule from that row. When
 * placed on a block, SetSkill builds the tread actives from the floor's tread skill, acting as
 * that block.
 */
#region Using

using global::Battle;
using global::Battle.Data;

#endregion

namespace Battle.Data
{
    public sealed class BDMapFloorObj : BDMapBaseObj
    {
        public BDMapFloorObj(int id)
        {
            this.Id = id;
            this.TreadActives = new System.Collections.Generic.List<Battle.Data.BDActive>();
        }

        /// <summary>
        /// Looked up on every access from the floor table keyed by Id, so an Id missing from the
        /// table fails here and in every property that reads Row.
        /// </summary>
        public Common.Settings.TablesV3.BattleTable.FloorTable.Row Row
        {
            get { return Common.Settings.PBSettingsV3.Battle.Floor[this.Id]; }
        }

        public int Id { get; private set; }
        public string Name { get { return this.Row.Name; } }
        public string Msg { get { return this.Row.Msg; } }
        public string Url { get { return "images/BattleFloor/Battle_Floor_" + this.Row.PicIndex + ".png"; } }
        public int Ver { get { return this.Row.PicVer; } }

        /// <summary>
        /// The table's Put flag decides whether a floor can share a block, which
        /// BDMapBlock.IsCanPutDown checks.
        /// </summary>
        public override bool IsCanOverlap
        {
            get
            {
                return this.Row.Put;
            }
        }

        public int Group { get { return this.Row.Group; } }

        public System.Collections.Generic.List<BDActive> TreadActives { get; private set; }

        /// <summary>
        /// With TreadSkill 0 or less, TreadActives stays as it was, an empty list unless set
        /// earlier.
        /// </summary>
        public void SetSkill(IBDActionObj self)
        {
            var floor = this.Row;
            if (floor.TreadSkill > 0)
            {
                this.TreadActives = BDActive.GetOpenSkills(self, Common.Settings.PBSettingsV3.Skill.DefS[floor.TreadSkill].GetStructs(), false);
            }
        }

        public override string ToString()
        {
            return string.Format("[F:{0}]", this.Id);
        }
    }
}
