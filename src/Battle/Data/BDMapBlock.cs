/*
 * One grid cell of the battle map: it keeps stacked map objects (player, attribute, floor) in the
 * base block's collection and answers IBDActionObj queries by forwarding to whichever object is
 * present, returning 0, Nil or an empty list when none is. Changes happen in two steps: On*
 * methods check the block's contents and queue a request on BData.BlockUpdate, while Update*
 * methods take the matching data struct and add, remove or change objects. Adding a player or
 * floor through AddObj also wires its skills and queues the model's default buffers. Grid position
 * comes from Index via MapMethod, and array membership from LinkArrayId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Battle.Data;

namespace Battle.Data
{
    public class BDMapBlock : BDBlock, IBDActionObj
    {
        public BDMapBlock(int index)
        {
            this.Index = index;
            // -1 means the block is not linked to any array until LinkArrayId is set.
            this.LinkArrayId = -1;
        }

        public int Index { get; set; }
        public int LinkArrayId { get; set; }

        public BDArray GetArray()
        {
            // Callers such as GetBattleDef and GetComboAddRate treat a null result as "not in an
            // array".
            return BData.Map.GetArray(this.LinkArrayId);
        }

        /// <summary>
        /// Integer mean of one ability over all monsters, truncated: values 5, 5 and 6 give 16 / 3
        /// = 5.
        /// </summary>
        public int GetEnemyAbilityAverage(PlayerAbility ability)
        {
            var tmp = 0;
            var monsters = BData.Monster.GetAllMonsters();
            // With no monsters the early return avoids dividing by zero and yields 0.
            if(monsters.Count == 0)
                return tmp;
            foreach(var monster in monsters)
            {
                tmp += monster.GetAbility(ability);
            }
            return tmp / monsters.Count;
        }

        /// <summary>
        /// An empty block returns true; otherwise every object on it must allow overlap, so one
        /// non-overlapping object blocks placement.
        /// </summary>
        public bool IsCanPutDown()
        {
            foreach(var tmp in this._objs)
            {
                if(false == tmp.Value.IsCanOverlap)
                {
                    return false;
                }
            }
            return true;
        }

        public override void AddObj(BDMapBaseObj obj)
        {
            // The object is stored first so the skill setup below runs against a block that
            // already contains it.
            base.AddObj(obj);

            if(obj.ExIsFrom(typeof(BDMapPlayerObj)) == true)
            {
                var tmpMapPlayerObj = (BDMapPlayerObj)obj;
                var tmpPlayerObj = tmpMapPlayerObj.BDPlayerObj;
                // The player's skills are bound to this block as the acting object.
                tmpPlayerObj.SetSkill(this);
                foreach(var buff in tmpPlayerObj.BDModel.DefaultBuffers)
                {
                    // Each default buffer of the model is queued against this block with its
                    // configured lifetime rather than applied directly.
                    BData.BlockUpdate.InsertBuffer(this, BDBaseBuffer.Create(buff.BufferId, this, buff.LifeTime));
                }
            }
            else if (obj.ExIsFrom(typeof(BDMapFloorObj)) == true)
            {
                // Floors bind their tread skill to this block.
                var tmpMapFloorObj = (BDMapFloorObj)obj;
                tmpMapFloorObj.SetSkill(this);
            }
        }

        /// <summary>
        /// Calls base.AddObj directly, so none of the skill binding or default-buffer queuing done
        /// by the AddObj override happens here.
        /// </summary>
        public void AddObjsForPredict(List<BDMapBaseObj> objs)
        {
            for (int i = 0, cnt = objs.Count; i < cnt; i++)
            {
                base.AddObj(objs[i]);
            }
        }

        #region IBDActionObj Members

        public BattleTargetType ObjType
        {
            get { return BattleTargetType.MapBlock; }
        }

        public int ObjIndex
        {
            get { return this.Index; }
        }

        public string ObjName
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null)
                    return tmpMapPlayerObj.BDPlayerObj.BDModel.Name;
                // With no player on the block the name is a fixed prefix followed by the block
                // index.
                return "格子" + this.ObjIndex;
            }
        }

        /// <summary>
        /// Ability and percent lookups come from the player on the block; an empty block or one
        /// with only floor or attribute objects gives 0.
        /// </summary>
        public int GetAbility(PlayerAbility ability, BDConditionParam param = null)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
                return tmpMapPlayerObj.BDPlayerObj.GetAbility(ability, param);
            return 0;
        }

        public int GetPercent(PlayerAbilityRate type, BDConditionParam param = null)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
                return tmpMapPlayerObj.BDPlayerObj.GetPercent(type, param);
            return 0;
        }

        /// <summary>
        /// The attribute comes from the attribute object, not the player, so a block with only an
        /// attribute object still reports one.
        /// </summary>
        public PlayerAttribute Attribute
        {
            get
            {
                var tmpMapAttributeObj = this.GetMapObj<BDMapAttributeObj>();
                if(tmpMapAttributeObj != null)
                    return tmpMapAttributeObj.Attribute;
                return PlayerAttribute.Nil;
            }
        }

        public PlayerSep Sep
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null)
                    return tmpMapPlayerObj.BDPlayerObj.BDModel.Sep;
                return PlayerSep.Nil;
            }
        }

        public PlayerKind Kind
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null)
                    return tmpMapPlayerObj.BDPlayerObj.BDModel.Kind;
                return PlayerKind.Nil;
            }
        }

        public int OId
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null)
                    return tmpMapPlayerObj.BDPlayerObj.BDModel.OId;
                return 0;
            }
        }

        public int Hp
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null)
                    return tmpMapPlayerObj.BDPlayerObj.Hp;
                return 0;
            }
            // Hp and MaxHp are read-only through a block; assigning throws NotSupportedException.
            set { throw new System.NotSupportedException("不能在此設定血量"); }
        }

        public int MaxHp
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null)
                    return tmpMapPlayerObj.BDPlayerObj.MaxHp;
                return 0;
            }
            set { throw new System.NotSupportedException("不能在此設定最大血量"); }
        }

        public int Gas
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                // Gas, MaxGas and MvpRate exist only for hero players; army players and empty
                // blocks report 0.
                if(tmpMapPlayerObj != null && tmpMapPlayerObj.BDPlayerObj.ExIsFrom(typeof(BDHeroObj)) == true)
                {
                    var tmpBDHeroObj = (BDHeroObj)tmpMapPlayerObj.BDPlayerObj;
                    return tmpBDHeroObj.Gas;
                }
                return 0;
            }
            set { throw new System.NotSupportedException("不能在此設定士氣"); }
        }

        public int MaxGas
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null && tmpMapPlayerObj.BDPlayerObj.ExIsFrom(typeof(BDHeroObj)) == true)
                {
                    var tmpBDHeroObj = (BDHeroObj)tmpMapPlayerObj.BDPlayerObj;
                    return tmpBDHeroObj.MaxGas;
                }
                return 0;
            }
        }

        /// <summary>
        /// Map blocks have no cooldown, so CD is always 0.
        /// </summary>
        public int CD
        {
            get { return 0; }
        }

        /// <summary>
        /// Row and column are derived from Index by MapMethod; after OnDestroy sets Index to -1
        /// these are computed from -1.
        /// </summary>
        public int CenterRow
        {
            get { return MapMethod.IndexToRow(this.Index); }
        }

        public int CenterCol
        {
            get { return MapMethod.IndexToCol(this.Index); }
        }

        public List<BDBaseBuffer> GetBuffers(int id)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
                return tmpMapPlayerObj.BDPlayerObj.Buffer.GetBuffers(id);
            // A fresh empty list is returned when no player is present, so callers can iterate
            // without a null check.
            return new List<BDBaseBuffer>();
        }

        public List<BDBaseBuffer> GetBuffers(int filterType, int filterSubType)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
                return tmpMapPlayerObj.BDPlayerObj.Buffer.GetBuffers(filterType, filterSubType);
            return new List<BDBaseBuffer>();
        }

        public int MvpRate
        {
            get
            {
                var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
                if(tmpMapPlayerObj != null && tmpMapPlayerObj.BDPlayerObj.ExIsFrom(typeof(BDHeroObj)) == true)
                {
                    var tmpBDHeroObj = (BDHeroObj)tmpMapPlayerObj.BDPlayerObj;
                    return tmpBDHeroObj.BDHero.MvpRate;
                }
                return 0;
            }
        }

        /// <summary>
        /// Counts every kind of object, so a block holding only a floor or attribute is not empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return this._objs.Count == 0;
            }
        }

        /// <summary>
        /// True only when an attribute object exists and it is the sole object on the block.
        /// </summary>
        public bool IsOnlyAttributeObj
        {
            get
            {
                var tmpAttribute = this.GetMapObj<BDMapAttributeObj>();
                if(tmpAttribute == null)
                    return false;
                if(this.GetAllObjs().Count > 1)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// False when the block has no floor; otherwise compares the floor's Group with A.
        /// </summary>
        public bool IsFloorGroupID(int A)
        {
            var floor = this.GetMapObj<BDMapFloorObj>();
            if (floor == null)
                return false;
            if(floor.Group != A)
                return false;
            return true;
        }

        public bool HasBuffer(BufferType type)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            return tmpMapPlayerObj != null && tmpMapPlayerObj.BDPlayerObj.Buffer.HasBuffer(type);
        }

        /// <summary>
        /// Requires a player on the block, but the HP change itself goes to BData.User.UserObj and
        /// the result is that call's return value.
        /// </summary>
        public bool OnAddHp(int num)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            return tmpMapPlayerObj != null && BData.User.UserObj.OnAddHp(num);
        }

        /// <summary>
        /// Only heroes take gas; the change is applied at once on the hero model instead of being
        /// queued.
        /// </summary>
        public bool OnAddGas(int num)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null && tmpMapPlayerObj.BDPlayerObj.ExIsFrom(typeof(BDHeroObj)) == true)
            {
                var tmpBDHeroObj = (BDHeroObj)tmpMapPlayerObj.BDPlayerObj;
                tmpBDHeroObj.BDHero.OnAddGas(num);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blocks accept no CD, reset, building, map-move or ability-value changes: these methods
        /// return false and queue nothing.
        /// </summary>
        public bool OnAddCD(int num)
        {
            return false;
        }

        /// <summary>
        /// Buffers are queued only for a block with a player; the buffer is later added in
        /// UpdateBuffer.
        /// </summary>
        public bool OnAddBuffer(BDBaseBuffer buffer)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
            {
                BData.BlockUpdate.InsertBuffer(this, buffer);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs an attribute object to change; UpdateChangeAttribute later writes the new value
        /// into it.
        /// </summary>
        public bool OnChangeAttribute(PlayerAttribute attribute)
        {
            var tmpBDMapAttributeObj = this.GetMapObj<BDMapAttributeObj>();
            if(tmpBDMapAttributeObj != null)
            {
                BData.BlockUpdate.InsertChangeAttribute(this, attribute);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always queued; UpdateAddFloor clears the block before placing the floor.
        /// </summary>
        public bool OnAddFloor(BDMapFloorObj obj)
        {
            BData.BlockUpdate.InsertAddFloor(this, obj);
            return true;
        }

        public bool OnAddBuilding(BDBuildingObj obj)
        {
            return false;
        }

        public bool OnRemoveBuffer(BDBaseBuffer buffer)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
            {
                BData.BlockUpdate.InsertRemoveBuffer(this, buffer);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nothing is queued for an empty block, so there is no removal to apply.
        /// </summary>
        public bool OnRemove(BDRemoveResult.RemoveType type)
        {
            if(this.ObjCount() > 0)
            {
                BData.BlockUpdate.InsertRemove(this, type);
                return true;
            }
            return false;
        }

        public bool OnReset()
        {
            return false;
        }

        /// <summary>
        /// Queued even for an occupied block, because UpdateCall clears the block before placing
        /// the new objects.
        /// </summary>
        public bool OnCall(BDModel model, PlayerAttribute attribute)
        {
            BData.BlockUpdate.InsertCall(this, model, attribute);
            return true;
        }

        public bool OnExchange()
        {
            BData.BlockUpdate.InsertExchange(this);
            return true;
        }

        public bool OnMoveMap(DirectionType direction, int shiftNum)
        {
            return false;
        }

        public bool OnAddAbilityValue(PlayerAbility type, int num)
        {
            return false;
        }

        public bool OnAddAbilityRate(PlayerAbilityRate type, int num)
        {
            return false;
        }

        /// <summary>
        /// Destroys only the player's model and then sets Index to -1; other objects on the block
        /// are left as they are.
        /// </summary>
        public void OnDestroy()
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if (tmpMapPlayerObj != null)
                tmpMapPlayerObj.BDPlayerObj.OnDestroy();
            this.Index = -1;
        }

        /// <summary>
        /// Removes the buffer from the player immediately, bypassing the BlockUpdate queue used by
        /// OnRemoveBuffer.
        /// </summary>
        public void OnDirectRemoveBuffer(BDBaseBuffer buffer)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if (tmpMapPlayerObj != null)
                tmpMapPlayerObj.BDPlayerObj.OnDirectRemoveBuffer(buffer);
        }

        public void UpdateAddHp(UpdateAddHpStruct data)
        {
        }

        public void UpdateAddGas(UpdateAddGasStruct data)
        {
        }

        public void UpdateAddCd(UpdateAddCdStruct data)
        {
        }

        /// <summary>
        /// Applies the queued buffers to the player if one is still on the block when the update
        /// runs.
        /// </summary>
        public void UpdateBuffer(UpdateBufferStruct data)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
            {
                tmpMapPlayerObj.BDPlayerObj.Buffer.AddBuffers(data.AddBufs);
            }
        }

        public void UpdateChangeAttribute(UpdateChangeAttributeStruct data)
        {
            var tmpBDMapAttributeObj = this.GetMapObj<BDMapAttributeObj>();
            if(tmpBDMapAttributeObj != null)
            {
                tmpBDMapAttributeObj.ChangeAttribute(data.Attribute);
            }
        }
        /// <summary>
        /// Everything on the block is removed, and the floor is then added through the AddObj
        /// override so its tread skill is bound to this block.
        /// </summary>
        public void UpdateAddFloor(UpdateFloorStruct data)
        {
            this.RemoveAllMapObj();
            this.AddObj(data.FloorObj);
        }

        public void UpdateAddBuilding(UpdateAddBuildingStruct data)
        {
        }

        public void UpdateRemoveBuffer(UpdateRemoveBufferStruct data)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
            {
                tmpMapPlayerObj.BDPlayerObj.Buffer.RemoveBuffers(data.RemoveBufs);
            }
        }

        /// <summary>
        /// RemoveType values other than All and OnlyPlayer leave the block unchanged.
        /// </summary>
        public void UpdateRemove(UpdateRemoveStruct data)
        {
            switch(data.Type)
            {
                case BDRemoveResult.RemoveType.All:
                    this.RemoveAllMapObj();
                    break;
                // Keeps floor and attribute objects and removes only the player.
                case BDRemoveResult.RemoveType.OnlyPlayer:
                    this.RemoveMapObj<BDMapPlayerObj>();
                    break;
            }
        }

        public void UpdateReset(UpdateResetStruct data)
        {
        }

        /// <summary>
        /// The block is cleared first, so a call replaces whatever was there.
        /// </summary>
        public void UpdateCall(UpdateCallStruct data)
        {
            this.RemoveAllMapObj();
            List<BDMapBaseObj> objs;
            // A model produces an army player plus an attribute object; a null model leaves only
            // the attribute object.
            if (data.Model != null)
            {
                objs = new List<BDMapBaseObj>();
                objs.Add(new BDMapPlayerObj(new BDArmyObj(data.Model)));
                objs.Add(new BDMapAttributeObj(data.Attribute));
                this.AddObjs(objs);
            }
            else
            {
                objs = new List<BDMapBaseObj>();
                objs.Add(new BDMapAttributeObj(data.Attribute));
                this.AddObjs(objs);
            }
        }

        public void UpdateExchange(UpdateExchangeStruct data)
        {
        }

        public void UpdateMapMove(UpdateMapMoveStruct data)
        {
        }

        /// <summary>
        /// Own Def plus a share of the Def of every other block in the same array, scaled by the
        /// Element_Linking_Formula setting and rounded by ExCeiling. For example, own Def 10, array
        /// mates with 4 and 6 and a rate of 0.5 give 10 + (10 × 0.5) = 15.
        /// </summary>
        public int GetBattleDef(BDConditionParam param = null)
        {
            var tmpPlayerDef = this.GetAbility(PlayerAbility.Def, param);
            var tmpArrayDef = 0;
            var debugStr = string.Empty;
            var tmpArray = this.GetArray();
            if(tmpArray != null)
            {
                // Looks up the block objects at the array's indices, which include this block
                // itself.
                var tmpObjs = BData.Map.GetBlockObjs(tmpArray.Indexs);
                for(int i = 0; i < tmpObjs.Count; i++)
                {
                    // This block is skipped so its own Def is not counted twice.
                    if(tmpObjs[i].Index == this.Index)
                        continue;
                    var tmpDef = tmpObjs[i].GetAbility(PlayerAbility.Def, param);
                    tmpArrayDef += tmpDef;
                    debugStr += tmpDef + ", ";
                }
            }
            return tmpPlayerDef + (tmpArrayDef * Common.Settings.PBSettingsV3.BattleValue[Common.Settings.TablesV3.BattleValueTable.Type.Element_Linking_Formula].Value.ExPercentToRate()).ExCeiling();
        }

        /// <summary>
        /// The player's AddFinalPower percent plus a bonus looked up from the battle settings for
        /// the current BData.ExHurtStep.
        /// </summary>
        public int GetExHurtRate(BDConditionParam param = null)
        {
            var tmpRate = this.GetPercent(PlayerAbilityRate.AddFinalPower, param);
            // An empty block still gets the step bonus, because GetPercent returns 0 rather than
            // stopping.
            tmpRate += Common.Settings.PBSettingsV3.BattleValue.GetSelfExHurt(BData.ExHurtStep);
            return tmpRate;
        }

        /// <summary>
        /// Depends only on the two attributes passed in, not on anything on this block.
        /// </summary>
        public RelationType GetAttributeRelation(PlayerAttribute selfAttribute, PlayerAttribute targetAttribute)
        {
            return selfAttribute.Attribute(targetAttribute);
        }

        /// <summary>
        /// 0 when the block is not in an array; otherwise the array's ComboPlus converted by
        /// ExPercentToRate.
        /// </summary>
        public float GetComboAddRate()
        {
            var tmpArray = this.GetArray();
            return tmpArray != null ? tmpArray.ComboPlus.ExPercentToRate() : 0;
        }

        /// <summary>
        /// Forwards the timing types to the player; on a block without a player nothing happens.
        /// </summary>
        public void InsertReadyPassiveGroup(List<TimingType> timingTypes, BDConditionParam param = null)
        {
            var tmpMapPlayerObj = this.GetMapObj<BDMapPlayerObj>();
            if(tmpMapPlayerObj != null)
            {
                tmpMapPlayerObj.BDPlayerObj.InsertReadyPassiveGroup(timingTypes, param);
            }
        }

        /// <summary>
        /// Gives the same result as IsInColRange.
        /// </summary>
        public bool IsInColRangeAnyway(int A, int B)
        {
            return this.IsInColRange(A, B);
        }

        public bool IsInRowRange(int A, int B)
        {
            // The single row value is wrapped in a list so the IsInRange list extension can test
            // it against A and B.
            var tmp = new List<int>();
            tmp.Add(this.CenterRow);
            return tmp.IsInRange(A, B);
        }

        public bool IsInColRange(int A, int B)
        {
            var tmp = new List<int>();
            tmp.Add(this.CenterCol);
            return tmp.IsInRange(A, B);
        }

        /// <summary>
        /// Counts monsters whose LocationRange covers this block's column, filtered with A, B and C
        /// cast to the attribute, side and kind filter types, then compares the count with E using
        /// D as an EquationType.
        /// </summary>
        public bool IsMonsterAheadOfMe(int A, int B, int C, int D, int E)
        {
            var result = 0;
            var tmpTypes = new List<BDMonsterObj>();
            foreach(var obj in BData.Monster.GetAllMonsters())
            {
                // A monster counts as ahead when its column range includes this column, whatever
                // its row.
                if(obj.LocationRange.Contains(this.CenterCol) == true)
                    tmpTypes.Add(obj);
            }
            result = tmpTypes.FilterObjs((FilterAttributeType)A, (FilterSepType)B, (FilterKindType)C, this).Count();
            return result.IsEquation((EquationType)D, E);
        }

        /// <summary>
        /// Reads the user's HP, not the HP of anything on this block.
        /// </summary>
        public bool IsAlliesHpNotMax()
        {
            return BData.User.UserObj.Hp < BData.User.UserObj.MaxHp;
        }

        public bool IsHpCompareMaxHp(int A, int B)
        {
            // The threshold is MaxHp times B as a rate, rounded by ExCeiling: if B gives a rate of
            // 0.3 and MaxHp is 1000, the user's Hp is compared with 300 using A as the
            // EquationType.
            return BData.User.UserObj.Hp.IsEquation((EquationType)A, (BData.User.UserObj.MaxHp * B.ExPercentToRate()).ExCeiling());
        }

        /// <summary>
        /// Counts filtered units in this column on rows before this block's row and compares the
        /// count with E using D.
        /// </summary>
        public bool IsUnitAmountAhead(int A, int B, int C, int D, int E)
        {
            var startRow = this.CenterRow - 1;
            // A block on row 1 has nothing ahead of it, so the comparison is made against a count
            // of 0 without asking the map.
            if (startRow == 0)
            {
                return 0.IsEquation((EquationType)D, E);
            }
            // Asks the map for blocks in this column from row 1 to startRow; for a block on row 4
            // that is rows 1 to 3.
            var tmpTypes = BData.Map.GetColBlockObjs<BDMapBlock>(this.CenterCol, this.CenterCol, 1, startRow).ToList().FilterObjs((FilterAttributeType)A, (FilterSepType)B, (FilterKindType)C, this);
            return tmpTypes.Count().IsEquation((EquationType)D, E);
        }

        /// <summary>
        /// Counts the blocks ahead in this column whose floor Group equals A and compares that
        /// count with C using B as the EquationType.
        /// </summary>
        public bool IsFloorAmountAhead(int A, int B, int C)
        {
            var startRow = this.CenterRow - 1;
            var tmpTypes = BData.Map.GetColBlockObjs<BDMapBlock>(this.CenterCol, this.CenterCol, 1, startRow).Where(x => x.IsFloorGroupID(A)).ToList();
            return tmpTypes.Count().IsEquation((EquationType)B, C);
        }

        /// <summary>
        /// Monsters are ahead when their column range covers this column; blocks are ahead when
        /// they share the column and have a smaller row number. Other target types give false.
        /// </summary>
        public bool IsTargetAheadOfMe(IBDActionObj target)
        {
            if(target.ExIsFrom(typeof(BDMonsterObj)) == true)
            {
                var monster = (BDMonsterObj)target;
                return monster.LocationRange.Contains(this.CenterCol);
            }
            if(target.ExIsFrom(typeof(BDMapBlock)) == true)
            {
                if(target.CenterCol == this.CenterCol && target.CenterRow < this.CenterRow)
                    return true;
                return false;
            }
            return false;
        }

        public bool IsHaveBuildingFromId(int buildingId)
		{
			return false;
		}

        /// <summary>
        /// Ignores this block and returns the monster chosen by BData.Monster.GetDefaultMonster.
        /// </summary>
        public IBDActionObj GetTarget_Default()
        {
            return BData.Monster.GetDefaultMonster();
        }

        /// <summary>
        /// Every result is cast to BDMonsterObj, so this assumes GetAllMonsters returns only
        /// monsters.
        /// </summary>
        public List<IBDActionObj> GetTarget_AheadEnemy()
        {
            return BData.Monster.GetAllMonsters<IBDActionObj>().Where(x => ((BDMonsterObj)x).LocationRange.Contains(this.CenterCol)).ToList();
        }

        /// <summary>
        /// Ahead means the same column and a smaller row number; only blocks with no objects are
        /// kept.
        /// </summary>
        public List<IBDActionObj> GetTarget_AheadEmptyBlock()
        {
            return BData.Map.GetAllBlockObjs<IBDActionObj>().Where(x => x.CenterCol == this.CenterCol && x.CenterRow < this.CenterRow && x.IsEmpty == true).ToList();
        }

        public List<IBDActionObj> GetTarget_AheadMapBlock()
        {
            return BData.Map.GetAllBlockObjs<IBDActionObj>().Where(x => x.CenterCol == this.CenterCol && x.CenterRow < this.CenterRow).ToList();
        }

        /// <summary>
        /// MapMethod supplies the indices num steps in one direction and the map turns them into
        /// block objects.
        /// </summary>
        public List<IBDActionObj> GetTargetRange_Up(int num)
        {
            return BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.Up, num));
        }

        public List<IBDActionObj> GetTargetRange_Down(int num)
        {
            return BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.Down, num));
        }

        public List<IBDActionObj> GetTargetRange_Left(int num)
        {
            return BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.Left, num));
        }

        public List<IBDActionObj> GetTargetRange_Right(int num)
        {
            return BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.Right, num));
        }

        /// <summary>
        /// The combined range methods concatenate lists with AddRange and remove no repeated
        /// blocks.
        /// </summary>
        public List<IBDActionObj> GetTargetRange_UpDown(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(this.GetTargetRange_Up(num));
            tmp.AddRange(this.GetTargetRange_Down(num));
            return tmp;
        }

        public List<IBDActionObj> GetTargetRange_LeftRight(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(this.GetTargetRange_Left(num));
            tmp.AddRange(this.GetTargetRange_Right(num));
            return tmp;
        }

        /// <summary>
        /// Cross (four straight lines) followed by X (four diagonals) out to num steps.
        /// </summary>
        public List<IBDActionObj> GetTargetRange_Rice(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(this.GetTargetRange_Cross(num));
            tmp.AddRange(this.GetTargetRange_X(num));
            return tmp;
        }

        /// <summary>
        /// Straight lines and diagonals out to num steps, then filler blocks between them. For each
        /// i from 1 to num − 1, the entry at position i of the up and down lists adds its own
        /// left-right range of i, and the entry at position i of the left and right lists adds its
        /// own up-down range of i.
        /// </summary>
        public List<IBDActionObj> GetTargetRange_Around(int num)
        {
            var targetUp = this.GetTargetRange_Up(num);
            var targetDown = this.GetTargetRange_Down(num);
            var targetLeft = this.GetTargetRange_Left(num);
            var targetRight = this.GetTargetRange_Right(num);
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(targetUp);
            tmp.AddRange(targetDown);
            tmp.AddRange(targetLeft);
            tmp.AddRange(targetRight);
            tmp.AddRange(this.GetTargetRange_X(num));

            // The Count checks skip a line that is shorter than i + 1 entries.
            for(int i = 1; i < num; i++)
            {
                if(targetUp.Count > i)
                    tmp.AddRange(targetUp[i].GetTargetRange_LeftRight(i));
                if(targetDown.Count > i)
                    tmp.AddRange(targetDown[i].GetTargetRange_LeftRight(i));
                if(targetRight.Count > i)
                    tmp.AddRange(targetRight[i].GetTargetRange_UpDown(i));
                if(targetLeft.Count > i)
                    tmp.AddRange(targetLeft[i].GetTargetRange_UpDown(i));
            }
            return tmp;
        }

        public List<IBDActionObj> GetTargetRange_Cross(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(this.GetTargetRange_Left(num));
            tmp.AddRange(this.GetTargetRange_Right(num));
            tmp.AddRange(this.GetTargetRange_Up(num));
            tmp.AddRange(this.GetTargetRange_Down(num));
            return tmp;
        }

        /// <summary>
        /// The four diagonals, in the order left-up, left-down, right-up, right-down.
        /// </summary>
        public List<IBDActionObj> GetTargetRange_X(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.LeftUp, num)));
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.LeftDown, num)));
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.RightUp, num)));
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.RightDown, num)));
            return tmp;
        }

        public List<IBDActionObj> GetTargetRange_XUp(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.LeftUp, num)));
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.RightUp, num)));
            return tmp;
        }

        public List<IBDActionObj> GetTargetRange_XDown(int num)
        {
            var tmp = new List<IBDActionObj>();
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.LeftDown, num)));
            tmp.AddRange(BData.Map.GetBlockObjs<IBDActionObj>(MapMethod.GetDirectionIndex(this.Index, DirectionType.RightDown, num)));
            return tmp;
        }

        /// <summary>
        /// The other objects in this block's array; an empty list when the block is not linked to
        /// one.
        /// </summary>
        public List<IBDActionObj> GetTargetRange_InArray()
        {            
            var tmp = new List<IBDActionObj>();
            var tmpArray = this.GetArray();
            if(tmpArray != null)
            {
                tmp = tmpArray.GetAllObjs<IBDActionObj>();
                // Removes this block from the array's list so the block does not target itself.
                tmp.Remove(this);
            }
            return tmp;
        }
        #endregion IBDActionObj Members
    }
}
