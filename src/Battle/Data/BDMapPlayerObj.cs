#region Using

using global::Battle;
using global::Battle.Data;

#endregion

namespace Battle.Data
{
    /// <summary>
    /// Map object that places a BDPlayerObj (hero or army) on a block; destroying it destroys the
    /// player, and ToString shows the player's runtime type and model OrderId.
    /// </summary>
    public sealed class BDMapPlayerObj : BDMapBaseObj
    {
        public BDMapPlayerObj(BDPlayerObj modelObj)
        {
            this.BDPlayerObj = modelObj;
        }

        public BDPlayerObj BDPlayerObj { get; private set; }

        public override void OnDestroy()
        {
            this.BDPlayerObj.OnDestroy();
        }

        public override string ToString()
        {
            return string.Format("[P:{0},{1}]", this.BDPlayerObj.GetType().ToString(), this.BDPlayerObj.BDModel.OrderId);
        }
    }
}
