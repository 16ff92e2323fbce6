/*
 * Abstract base for anything that can sit on a map block, giving access to the shared BattleDataV2
 * instance, a default of no overlap and an empty destroy hook.
 */
#region Using

using global::Battle;
using global::Battle.Data;

#endregion

namespace Battle.Data
{
    public abstract class BDMapBaseObj
    {
        protected BDMapBaseObj()
        {
        }

        public BattleDataV2 BData
        {
            get { return BattleDataV2.Instance; }
        }

        /// <summary>
        /// BDMapBlock.IsCanPutDown refuses placement if any object on it returns false here; only
        /// subclasses that override this can share a block.
        /// </summary>
        public virtual bool IsCanOverlap
        {
            get { return false; }
        }
        public virtual void OnDestroy()
        {
        }
    }
}
