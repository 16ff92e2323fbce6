using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class BattleValueTable : TableBase<BattleValueTable.Row>
    {
        /// <summary>
        /// Row ids of the battle values.
        /// </summary>
        public enum Type
        {
            Element_Linking_Formula = 1,
            Self_Ex_Hurt = 2
        }

        public class Row : TableRowBase
        {
            [JsonName(0)]
            public override int Id { get; set; }
            [JsonName(1)]
            public int Value { get; set; }
        }

        public Row this[Type type] { get { return this[(int)type]; } }

        /// <summary>
        /// Extra hurt (%) the own side deals after exHurtStep steps: Self_Ex_Hurt for each step.
        /// </summary>
        public int GetSelfExHurt(int exHurtStep)
        {
            return this[Type.Self_Ex_Hurt].Value * exHurtStep;
        }
    }
}
