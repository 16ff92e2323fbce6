/*
 * Describes login reward settings: each main row holds an Id, a SubId and three Json values, and a
 * nested sub table holds 28 per-day Json entries per row. The sub table is obtained from
 * TableManager under "#login_reward#sub" the first time Sub is read and reused afterward.
 * GetDayReward reads a day's entry by building a key from the day number rather than through the
 * typed Day properties.
 */
using Engine.TableV3;

namespace Common.Settings.TablesV3
{
    public class LoginRewardTable : TableBase<LoginRewardTable.Row>
    {
        private LoginRewardTable.SubTable _sub = null;

        public LoginRewardTable.SubTable Sub
        {
            get
            {
                // Assigning the fetched table back to _sub makes later reads skip TableManager; a
                // null result is not remembered and is fetched again on the next read.
                return this._sub = this._sub ?? (LoginRewardTable.SubTable)TableManager.GetTable("#login_reward#sub");
            }
        }

        public class Row : TableRowBase
        {
            /// <summary>
            /// JsonName numbers run from 0 in declaration order, one per serialized property.
            /// </summary>
            [JsonName(0)]
            public override int Id { get; set; }

            [JsonName(1)]
            public int SubId { get; set; }

            [JsonName(2)]
            public Json Attendance { get; set; }

            [JsonName(3)]
            public Json Fixed { get; set; }

            [JsonName(4)]
            public Json Cost { get; set; }
        }

        public class SubTable : TableBase<LoginRewardTable.SubTable.Row>
        {
            public class Row : TableRowBase
            {
                [JsonName(0)]
                public override int Id { get; set; }

                /// <summary>
                /// DayN carries JsonName(N) for N from 1 to 28, so a day's number equals its
                /// position after Id.
                /// </summary>
                [JsonName(1)]
                public Json Day1 { get; set; }

                [JsonName(2)]
                public Json Day2 { get; set; }

                [JsonName(3)]
                public Json Day3 { get; set; }

                [JsonName(4)]
                public Json Day4 { get; set; }

                [JsonName(5)]
                public Json Day5 { get; set; }

                [JsonName(6)]
                public Json Day6 { get; set; }

                [JsonName(7)]
                public Json Day7 { get; set; }

                [JsonName(8)]
                public Json Day8 { get; set; }

                [JsonName(9)]
                public Json Day9 { get; set; }

                [JsonName(10)]
                public Json Day10 { get; set; }

                [JsonName(11)]
                public Json Day11 { get; set; }

                [JsonName(12)]
                public Json Day12 { get; set; }

                [JsonName(13)]
                public Json Day13 { get; set; }

                [JsonName(14)]
                public Json Day14 { get; set; }

                [JsonName(15)]
                public Json Day15 { get; set; }

                [JsonName(16)]
                public Json Day16 { get; set; }

                [JsonName(17)]
                public Json Day17 { get; set; }

                [JsonName(18)]
                public Json Day18 { get; set; }

                [JsonName(19)]
                public Json Day19 { get; set; }

                [JsonName(20)]
                public Json Day20 { get; set; }

                [JsonName(21)]
                public Json Day21 { get; set; }

                [JsonName(22)]
                public Json Day22 { get; set; }

                [JsonName(23)]
                public Json Day23 { get; set; }

                [JsonName(24)]
                public Json Day24 { get; set; }

                [JsonName(25)]
                public Json Day25 { get; set; }

                [JsonName(26)]
                public Json Day26 { get; set; }

                [JsonName(27)]
                public Json Day27 { get; set; }

                [JsonName(28)]
                public Json Day28 { get; set; }

                /// <summary>
                /// Builds the key from the given number (index 5 gives "day_5"), passes it to the
                /// row indexer and casts the result to Json. The number is not checked against the
                /// 1 to 28 range here, so what happens outside that range depends on the indexer.
                /// </summary>
                public Json GetDayReward(int index)
                {
                    return (Json)this["day_" + index];
                }
            }
        }
    }
}
