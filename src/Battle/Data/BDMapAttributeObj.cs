/*
 * Map object that carries a PlayerAttribute on a block, which BDMapBlock reads for its Attribute
 * property and rewrites through ChangeAttribute when an attribute change is applied.
 */
#region Using

using global::Battle;
using global::Battle.Data;

#endregion

namespace Battle.Data
{
    public sealed class BDMapAttributeObj : BDMapBaseObj
    {
        public BDMapAttributeObj(PlayerAttribute attribute)
        {
            this.Attribute = attribute;
        }

        public PlayerAttribute Attribute { get; private set; }

        public void ChangeAttribute(PlayerAttribute attribute)
        {
            this.Attribute = attribute;
        }

        public override string ToString()
        {
            // Prints only the first letter of the enum member's name.
            return string.Format("[A:{0}]", this.Attribute.ToString().Substring(0, 1));
        }
    }
}
