/*
 * Player object whose model is read back as a BDArmy by casting the BDModel handed to the base
 * constructor.
 */
#region Using

using global::Battle;
using global::Battle.Data;

#endregion

namespace Battle.Data
{
    /// <summary>
    /// BDMapBlock.UpdateCall wraps a summoned model in this type before placing it on a block.
    /// </summary>
    public class BDArmyObj : BDPlayerObj
    {
        public BDArmyObj(BDModel modelData)
            : base(modelData)
        {
        }

        public BDArmy BDArmy
        {
            // The cast throws InvalidCastException if the model passed in was not a BDArmy.
            get { return (BDArmy)this.BDModel; }
        }
    }
}
