/*
 * Battle helpers that turn configuration codes into concrete values and narrow lists of
 * IBDActionObj. ShapeMethod maps cell indices under rotation, RelationMethod rates one colour
 * against another, and MathMethod runs the comparisons used by the CD and Gas filters.
 * SelectMethodV2 and FilterMethodV2 share the colour rules: SelectMethodV2's NotMyAttribute case
 * reuses FilterMethodV2.ToAttribute. The list filters build a HashSet once with ToAttribute or
 * ToSep, then call FindAll, so each returns a new list. Every random pick reads
 * BattleDataV2.Instance.Random when the call runs.
 */
using System;
using System.Collections.Generic;
using UniLinq;

namespace Battle.Data
{
    /// <summary>
    /// Rotation lookup for shapes laid out as square grids: order is a cell index and the result is
    /// the index it maps to. In both overloads R0 returns order as given with no range check. For
    /// R90, writing order as row*n + col on an n×n grid, each table equals (n-1-col)*n + row.
    /// </summary>
    public class ShapeMethod
    {
        /// <summary>
        /// U讀者, 給它旋轉及原始位置, 會回傳旋轉後的陣列, 避免用迴圈來跑
        /// </summary>
        public static int GetOrderAfterRotation(ShapeRotationType rotationType, int order)
        {
            // This overload takes no array type, so its R90 table assumes nine cells. Example:
            // order 5 is row 1, col 2, giving (2-2)*3+1 = 1, which matches case 5.
            switch (rotationType)
            {
                case ShapeRotationType.R0:
                    return order;
                case ShapeRotationType.R90:
                {
                    switch (order)
                    {
                        //[rotationType][order]
                        case 0: return 6;
                        case 1: return 3;
                        case 2: return 0;
                        case 3: return 7;
                        case 4: return 4;
                        case 5: return 1;
                        case 6: return 8;
                        case 7: return 5;
                        case 8: return 2;
                    }
                }
                    // An order outside 0..8, or any rotation other than R0 and R90, reaches the
                    // throw below instead of returning a default.
                    break;
            }
            throw new NotSupportedException(string.Format("找不到旋轉後的對應位置! 旋轉<{0}>, 順序<{1}>", rotationType, order));
        }

        /// <summary>
        /// U讀者, 給它旋轉及原始位置, 會回傳旋轉後的陣列, 避免用迴圈來跑
        /// </summary>
        public static int GetOrderAfterRotation(ShapeArrayType arrayType, ShapeRotationType rotationType, int order)
        {
            // R0 returns order for every array type, even ONE_ONE with an order above 0.
            switch (rotationType)
            {
                case ShapeRotationType.R0:
                    return order;
                case ShapeRotationType.R90:
                {
                    switch (arrayType)
                    {
                        // A single cell has nowhere to move, so every order becomes 0 here,
                        // including values that would be out of range for one cell.
                        case ShapeArrayType.ONE_ONE:
                            return 0;
                        case ShapeArrayType.TWO_TWO:
                            // Two-by-two example: order 2 is row 1, col 0, giving (1-0)*2+1 = 3.
                            switch (order)
                            {
                                // [arrayType][rotationType][order]
                                case 0: return 2;
                                case 1: return 0;
                                case 2: return 3;
                                case 3: return 1;
                            }
                            // A TWO_TWO order outside 0..3 breaks out to the throw, and so does
                            // any array type without a case.
                            break;
                        case ShapeArrayType.THREE_THREE:
                            switch (order)
                            {
                                //[rotationType][order]
                                case 0: return 6;
                                case 1: return 3;
                                case 2: return 0;
                                case 3: return 7;
                                case 4: return 4;
                                case 5: return 1;
                                case 6: return 8;
                                case 7: return 5;
                                case 8: return 2;
                            }
                            break;
                    }
                }
                    break;
            }
            throw new NotSupportedException(string.Format("找不到旋轉後的對應位置! 陣列<{0}>, 旋轉<{1}>, 順序<{2}>",
                arrayType, rotationType, order));
        }
    }

    /// <summary>
    /// 視該屬性為"方"， 而目標為"對"時，產生的對應相對值
    /// </summary>
    public static class RelationMethod
    {
        /// <summary>
        /// U讀者, 給它A, B, 就會回傳A對B是Good Normal Bad
        /// </summary>
        public static RelationType Attribute(this PlayerAttribute A, PlayerAttribute B)
        {
            // The four colours form a cycle in which each is Good against the next and Bad against
            // the one before: Blue, Red, Green, Yellow, then back to Blue. Colours two steps apart
            // (Blue/Green, Red/Yellow), equal colours, and Nil on either side all fall through to
            // Normal. Example: Green.Attribute(Yellow) is Good, while Yellow.Attribute(Green) is
            // Bad.
            switch (A)
            {
                case PlayerAttribute.Blue:
                    if (B == PlayerAttribute.Red) return RelationType.Good;
                    if (B == PlayerAttribute.Yellow) return RelationType.Bad;
                    break;
                case PlayerAttribute.Red:
                    if (B == PlayerAttribute.Green) return RelationType.Good;
                    if (B == PlayerAttribute.Blue) return RelationType.Bad;
                    break;
                case PlayerAttribute.Green:
                    if (B == PlayerAttribute.Yellow) return RelationType.Good;
                    if (B == PlayerAttribute.Red) return RelationType.Bad;
                    break;
                case PlayerAttribute.Yellow:
                    if (B == PlayerAttribute.Blue) return RelationType.Good;
                    if (B == PlayerAttribute.Green) return RelationType.Bad;
                    break;
            }

            return RelationType.Normal;
        }
    }

    /// <summary>
    /// Integer comparisons chosen by an EquationType value, shared by FilterCD and FilterGas.
    /// </summary>
    public static class MathMethod
    {
        /// <summary>
        /// U讀者, 比較 A 及 B 後回傳是否符合表達式
        /// </summary>
        public static bool IsEquation(this int a, EquationType equation, int b)
        {
            // a is always the left operand, so 3.IsEquation(GreaterThan, 2) is true. Any
            // EquationType value without a case returns false, so an unknown code fails the test
            // instead of throwing.
            switch (equation)
            {
                case EquationType.GreaterThan: return (a > b);
                case EquationType.GreaterThanOrEqual: return (a >= b);
                case EquationType.Equal: return (a == b);
                case EquationType.LessThanOrEqual: return (a <= b);
                case EquationType.LessThan: return (a < b);
                default: return false;
            }
        }

        /// <summary>
        /// Only the right side is scaled: b goes through ExMultipliedByPercent with percentC before
        /// the comparison. This lets FilterGas compare current gas with a percentage of max gas.
        /// </summary>
        public static bool IsEquation(int a, EquationType equation, int b, int percentC)
        {
            return IsEquation(a, equation, b.ExMultipliedByPercent(percentC));
        }
    }

    /// <summary>
    /// Turns select codes into one attribute or sep; the multi-colour codes pick at random.
    /// </summary>
    public class SelectMethodV2
    {
        /// <summary>
        /// Read from BattleDataV2.Instance on every use, so the picks here draw on the same
        /// generator as the rest of the battle data.
        /// </summary>
        private static BDRandom Random { get { return BattleDataV2.Instance.Random; } }

        /// <summary>
        /// 選擇屬性
        /// </summary>
        public static PlayerAttribute Attribute(SelectAttributeType attribute)
        {
            // With no self, MyAttribute resolves to Nil and NotMyAttribute draws from all four
            // colours.
            return Attribute(attribute, null);
        }

        /// <summary>
        /// 選擇屬性
        /// </summary>
        public static PlayerAttribute Attribute(SelectAttributeType attribute, IBDActionObj self)
        {
            // Fixed codes map one to one. Each pair or triple code builds a small pool and hands
            // it to Random.GetOne; for example, BRY yields Blue, Red or Yellow.
            switch (attribute)
            {
                case SelectAttributeType.Nil:
                    return PlayerAttribute.Nil;

                case SelectAttributeType.Blue:
                    return PlayerAttribute.Blue;

                case SelectAttributeType.Red:
                    return PlayerAttribute.Red;

                case SelectAttributeType.Green:
                    return PlayerAttribute.Green;

                case SelectAttributeType.Yellow:
                    return PlayerAttribute.Yellow;

                // Reuses FilterMethodV2.ToAttribute so both classes agree on "the four colours
                // minus self's". If self is null, or its attribute is Nil, nothing is removed and
                // the pool keeps four entries.
                case SelectAttributeType.NotMyAttribute:
                {
                    var filterSubAttribute = FilterAttributeType.NotMyAttribute;
                    var result = FilterMethodV2.ToAttribute(self, filterSubAttribute);

                    // The set is copied to an array so GetOne receives an array, as it does in
                    // every other case.
                    var randomPool = result.ToArray();
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.Random:
                {
                    // Every colour appears once in this pool, unlike ToAttribute's Random case,
                    // which casts an integer instead.
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Red,
                                         PlayerAttribute.Green,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }

                // MyAttribute returns self's attribute directly, with no random draw.
                case SelectAttributeType.MyAttribute:
                {
                    if (self == null)
                    {
                        return PlayerAttribute.Nil;
                    }

                    return self.Attribute;
                }

                case SelectAttributeType.BR:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Red
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.BG:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Green
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.BY:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.RG:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Red,
                                         PlayerAttribute.Green
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.RY:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Red,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.GY:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Green,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.BRG:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Red,
                                         PlayerAttribute.Green
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.BRY:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Red,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }

                case SelectAttributeType.BGY:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Blue,
                                         PlayerAttribute.Green,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }


                case SelectAttributeType.RGY:
                {
                    var randomPool = new[]
                                     {
                                         PlayerAttribute.Red,
                                         PlayerAttribute.Green,
                                         PlayerAttribute.Yellow
                                     };
                    return Random.GetOne(randomPool);
                }
            }

            // A code without a case throws here rather than falling back to Nil.
            throw new NotSupportedException("未知的選擇屬性 : " + attribute);
        }

        /// <summary>
        /// Maps the five select codes one to one; any other value, Nil included, reaches the throw
        /// below.
        /// </summary>
        public static PlayerSep Sep(SelectSepType sep)
        {
            switch (sep)
            {
                case SelectSepType.Fighter:
                    return PlayerSep.Fighter;

                case SelectSepType.Guard:
                    return PlayerSep.Guard;

                case SelectSepType.Archer:
                    return PlayerSep.Archer;

                case SelectSepType.Master:
                    return PlayerSep.Master;

                case SelectSepType.Pastor:
                    return PlayerSep.Pastor;
            }

            throw new NotSupportedException("未知的選擇職業 : " + sep);
        }
    }

    /// <summary>
    /// 過濾方法, 在 BATTLE 裡面有很多地方會有過濾需求, 
    /// 所以就特別開一個 Method 的類別,專門處理過濾
    /// </summary>
    public static class FilterMethodV2
    {
        /// <summary>
        /// U讀者, ToType 系列的方法 : 
        /// 可以將 過濾條件, 轉換為想過濾的東西 EX: FilterAttributeTypeToSeeds 將 四屬性過濾條件 轉換為 屬性列表
        /// </summary>
        public static HashSet<PlayerAttribute> ToAttribute(IBDActionObj self, FilterAttributeType filterType)
        {
            // Each call builds a new set, so a caller may modify it without affecting later calls.
            var result = new HashSet<PlayerAttribute>();

            switch (filterType)
            {
                // All and NotMyAttribute contain only the four colours, never Nil, so an object
                // whose attribute is Nil fails both filters.
                case FilterAttributeType.All:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Green);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.Blue:
                    result.Add(PlayerAttribute.Blue);
                    break;
                case FilterAttributeType.Green:
                    result.Add(PlayerAttribute.Green);
                    break;
                case FilterAttributeType.Red:
                    result.Add(PlayerAttribute.Red);
                    break;
                case FilterAttributeType.Yellow:
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.Nil:
                    result.Add(PlayerAttribute.Nil);
                    break;
                // Example: if self is Red the set is {Blue, Green, Yellow}. A null self, or one
                // whose attribute is not in the set (such as Nil), leaves all four.
                case FilterAttributeType.NotMyAttribute:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Green);
                    result.Add(PlayerAttribute.Yellow);
                    if (self != null && result.Contains(self.Attribute))
                    {
                        result.Remove(self.Attribute);
                    }
                    break;
                case FilterAttributeType.Random:
                    // The random integer is cast straight to PlayerAttribute, so the result
                    // depends on the enum's numeric values matching the range GetInt returns. A
                    // new draw is made each time this case runs.
                    result.Add((PlayerAttribute)BattleDataV2.Instance.Random.GetInt(1, 5));
                    break;
                case FilterAttributeType.MyAttribute:
                    // MyAttribute gives a one-element set holding self's attribute, or Nil when
                    // self is null.
                    if (self == null)
                    {
                        result.Add(PlayerAttribute.Nil);
                    }
                    else
                    {
                        result.Add(self.Attribute);
                    }
                    break;
                case FilterAttributeType.BR:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Red);
                    break;
                case FilterAttributeType.BG:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Green);
                    break;
                case FilterAttributeType.BY:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.RG:
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Green);
                    break;
                case FilterAttributeType.RY:
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.GY:
                    result.Add(PlayerAttribute.Green);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.BRG:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Green);
                    break;
                case FilterAttributeType.BRY:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.BGY:
                    result.Add(PlayerAttribute.Blue);
                    result.Add(PlayerAttribute.Green);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                case FilterAttributeType.RGY:
                    result.Add(PlayerAttribute.Red);
                    result.Add(PlayerAttribute.Green);
                    result.Add(PlayerAttribute.Yellow);
                    break;
                // A value without a case throws, so every new FilterAttributeType member needs a
                // case here.
                default:
                    throw new NotSupportedException("未知的過濾屬性 : " + filterType);
            }

            return result;
        }

        /// <summary>
        /// U讀者, ToType 系列的方法 : 
        /// 可以將 過濾條件, 轉換為想過濾的東西 EX: FilterAttributeTypeToSeeds 將 四屬性過濾條件 轉換為 屬性列表
        /// </summary>
        public static HashSet<PlayerSep> ToSep(IBDActionObj self, FilterSepType filterType)
        {
            // ToSep has no All case, so passing All throws. IsEqualSep and FilterSepTypeObj check
            // for All before calling it.
            var result = new HashSet<PlayerSep>();
            switch (filterType)
            {
                    //傳統的
                case FilterSepType.Fighter:
                    result.Add(PlayerSep.Fighter);
                    break;
                case FilterSepType.Guard:
                    result.Add(PlayerSep.Guard);
                    break;
                case FilterSepType.Archer:
                    result.Add(PlayerSep.Archer);
                    break;
                case FilterSepType.Master:
                    result.Add(PlayerSep.Master);
                    break;
                case FilterSepType.Pastor:
                    result.Add(PlayerSep.Pastor);
                    break;
                // Despite its name, this code yields self's sep, not an attribute; a null self
                // gives Nil.
                case FilterSepType.MyAttribute:
                    if (self == null)
                    {
                        result.Add(PlayerSep.Nil);
                    }
                    else
                    {
                        result.Add(self.Sep);
                    }
                    break;
                case FilterSepType.FG:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Guard);
                    break;
                case FilterSepType.FA:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Archer);
                    break;
                case FilterSepType.FM:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Master);
                    break;
                case FilterSepType.FP:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.GA:
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Archer);
                    break;
                case FilterSepType.GM:
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Master);
                    break;
                case FilterSepType.GP:
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.AM:
                    result.Add(PlayerSep.Archer);
                    result.Add(PlayerSep.Master);
                    break;
                case FilterSepType.AP:
                    result.Add(PlayerSep.Archer);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.MP:
                    result.Add(PlayerSep.Master);
                    result.Add(PlayerSep.Pastor);
                    break;
                // Each N_ code holds the other four seps and never Nil, so objects whose sep is
                // Nil fail all of them.
                case FilterSepType.N_Fighter:
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Archer);
                    result.Add(PlayerSep.Master);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.N_Guard:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Archer);
                    result.Add(PlayerSep.Master);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.N_Archer:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Master);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.N_Master:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Archer);
                    result.Add(PlayerSep.Pastor);
                    break;
                case FilterSepType.N_Pastor:
                    result.Add(PlayerSep.Fighter);
                    result.Add(PlayerSep.Guard);
                    result.Add(PlayerSep.Archer);
                    result.Add(PlayerSep.Master);
                    break;

                default:
                    throw new NotSupportedException("未知的過濾職業 : " + filterType);
            }

            return result;
        }

        /// <summary>
        /// 種類
        /// </summary>
        private static PlayerKind ToKind(FilterKindType filterType)
        {
            // Only the three single kinds are mapped. IsEqualKind handles All and HeroAndArmy
            // before calling this, and any other value throws.
            switch (filterType)
            {
                case FilterKindType.Hero:
                    return PlayerKind.HERO;
                case FilterKindType.Building:
                    return PlayerKind.BUILDING;
                case FilterKindType.Army:
                    return PlayerKind.ARMY;
            }

            throw new NotSupportedException("未知的過濾部隊種類 : " + filterType);
        }

        public static bool IsEqualKind(PlayerKind playerKind, FilterKindType filterKind)
        {
            // All accepts every kind except Nil.
            if (filterKind == FilterKindType.All)
            {
                return (playerKind != PlayerKind.Nil);
            }

            if (filterKind == FilterKindType.HeroAndArmy)
            {
                return (playerKind == PlayerKind.HERO || playerKind == PlayerKind.ARMY);
            }

            // Example: a filterKind of Building matches only PlayerKind.BUILDING.
            return (playerKind == ToKind(filterKind));
        }

        /// <summary>
        /// 是否等於指定的屬性
        /// </summary>
        public static bool IsEqualAttribute(IBDActionObj player, FilterAttributeType filterAttribute)
        {
            // The same object supplies both the filter context and the tested attribute. As a
            // result, MyAttribute always matches and NotMyAttribute never does. player is
            // dereferenced here, so it must not be null.
            var attributes = ToAttribute(player, filterAttribute);
            return attributes.Contains(player.Attribute);
        }

        /// <summary>
        /// 是否等於指定的屬性 (混亂專用) 所以要有兩個物件
        /// </summary>
        public static bool IsEqualAttribute(IBDActionObj player, IBDActionObj comparePlayer,
            FilterAttributeType filterAttribute)
        {
            // Here the set is built from comparePlayer, so MyAttribute means comparePlayer's
            // colour, and player's attribute is tested against that set.
            var attributes = ToAttribute(comparePlayer, filterAttribute);
            return attributes.Contains(player.Attribute);
        }

        public static bool IsEqualSep(IBDActionObj player, FilterSepType type)
        {
            // All is handled here because ToSep throws on it; it accepts every sep except Nil.
            if (type == FilterSepType.All)
            {
                return (player.Sep != PlayerSep.Nil);
            }

            var result = ToSep(player, type);
            return result.Contains(player.Sep);
        }

        public static List<T> FilterAttributeObj<T>(List<T> objs, FilterAttributeType type, IBDActionObj self)
            where T : IBDActionObj
        {
            // The set is built once, before FindAll. A Random type therefore picks one colour for
            // the whole list, not a separate colour per object.
            var attributes = ToAttribute(self, type);

            var result = objs.FindAll(data => attributes.Contains(data.Attribute));

            return result;
        }

        /// <summary>
        /// 被取代了 (屬性本轉換為屬性在過濾)
        /// </summary>
        public static List<T> FilterNotAttributeObj<T>(IBDActionObj self, List<T> objs, FilterAttributeType type)
            where T : IBDActionObj
        {
            var attributes = ToAttribute(self, type);

            // Keeps objects whose attribute is neither Nil nor in the set; for example, type BR
            // keeps only Green and Yellow objects.
            var result = objs.FindAll(data => (data.Attribute != PlayerAttribute.Nil && !attributes.Contains(data.Attribute)));

            return result;
        }

        public static List<T> FilterKindTypeObj<T>(List<T> objs, FilterKindType type) where T : IBDActionObj
        {
            var result = objs.FindAll(data => IsEqualKind(data.Kind, type));

            return result;
        }

        public static List<T> FilterSepTypeObj<T>(List<T> objs, FilterSepType type, IBDActionObj self)
            where T : IBDActionObj
        {
            // All skips ToSep, which would throw on it, and drops only objects whose sep is Nil.
            if (type == FilterSepType.All)
            {
                return objs.FindAll(data => data.Sep != PlayerSep.Nil);
            }

            // As in the attribute filter, MyAttribute is resolved against self, not against each
            // object in the list.
            var seps = ToSep(self, type);

            var result = objs.FindAll(data => seps.Contains(data.Sep));

            return result;
        }

        public static List<T> FilterEmpty<T>(List<T> objs) where T : IBDActionObj
        {
            // FilterNotEmpty below applies the opposite test on IsEmpty; each returns a new list
            // and leaves objs unchanged.
            var result = objs.FindAll(data => data.IsEmpty);
            return result;
        }

        public static List<T> FilterNotEmpty<T>(List<T> objs) where T : IBDActionObj
        {
            var result = objs.FindAll(data => !data.IsEmpty);
            return result;
        }

        public static List<T> FilterOidHero<T>(List<T> objs, int oid) where T : IBDActionObj
        {
            // Keeps every object whose OId equals oid; several matches are all kept, and no match
            // gives an empty list.
            var result = objs.FindAll(data => data.OId == oid);
            return result;
        }

        public static List<T> FilterLeastHP<T>(List<T> objs) where T : IBDActionObj
        {
            // The sort key is the HP percentage from (Hp*100).ExToDivide(MaxHp), with any
            // fractional part dropped by the int cast. Equal keys fall back to the lower ObjIndex,
            // and only the first object is kept. An empty objs makes the [0] index throw, so
            // callers must pass at least one object.
            var leastObj = objs.OrderBy(x => (int)(x.Hp*100).ExToDivide(x.MaxHp)).ThenBy(x => x.ObjIndex).ToList()[0];
            // The result is a new list holding that single object.
            var sortObjs = new List<T>();
            sortObjs.Add(leastObj);
            return sortObjs;
        }

        /// <summary>
        /// 區域專用
        /// </summary>
        public static List<T> FilterOnlyAttributeObj<T>(List<T> objs, int A, IBDActionObj self) where T : IBDActionObj
        {
            // A is cast to FilterAttributeType, so it must be a value ToAttribute handles, or that
            // call throws. Objects that pass must also have IsOnlyAttributeObj set.
            var targets = FilterAttributeObj(objs, (FilterAttributeType)A, self).FindAll(data => data.IsOnlyAttributeObj);
            return targets;
        }

        /// <summary>
        /// 存活樓層群過濾 USING!!
        /// </summary>
        public static List<T> FilterFloorGroupObj<T>(List<T> objs, int A) where T : IBDActionObj
        {
            var targets = objs.FindAll(x => x.IsFloorGroupID(A));
            return targets;
        }
        /// <summary>
        /// 包含指定建築過濾
        /// </summary>
        public static List<T> FilterHaveBuildingObj<T>(List<T> objs, int A) where T : IBDActionObj
        {
            var targets = objs.FindAll(x => x.IsHaveBuildingFromId(A));
            return targets;
        }

        /// <summary>
        /// USING!!
        /// </summary>
        public static List<T> FilterHaveBuffer<T>(List<T> objs, int A, int B) where T : IBDActionObj
        {
            // A and B go straight to GetBuffers; an object passes when that call returns at least
            // one buffer.
            var targets = objs.FindAll(x => x.GetBuffers(A, B).Count > 0);
            return targets;
        }

        /// <summary>
        /// USING!!
        /// </summary>
        public static List<T> FilterCD<T>(List<T> objs, int A, int B) where T : IBDActionObj
        {
            // A is cast to EquationType, and each object's CD is the left operand. Example: if A
            // is LessThanOrEqual and B is 0, only objects with a CD of 0 or less remain. An A with
            // no matching case empties the result, because IsEquation returns false.
            var targets = objs.FindAll(data => MathMethod.IsEquation(data.CD, (EquationType)A, B));
            return targets;
        }

        /// <summary>
        /// USING!!
        /// </summary>
        public static List<T> FilterGas<T>(List<T> objs, int A, int B) where T : IBDActionObj
        {
            // This resolves to the four-argument IsEquation, which compares Gas with MaxGas scaled
            // by B through ExMultipliedByPercent. B is therefore a percentage, not an absolute
            // amount of gas.
            var targets = objs.FindAll(data => MathMethod.IsEquation(data.Gas, (EquationType)A, data.MaxGas, B));
            return targets;
        }

        /// <summary>
        /// 邪神指定屬性、種類 過濾
        /// </summary>
        public static List<T> FilterObjs<T>(this List<T> inputObjs, FilterAttributeType attributeType, FilterSepType sepType, FilterKindType kindType, IBDActionObj self) where T : IBDActionObj
        {
            // The filters run in order (attribute, then sep, then kind), each on the previous
            // result. Reassigning the parameter changes only the local reference, so the caller's
            // list stays as it was.
            inputObjs = FilterAttributeObj(inputObjs, attributeType, self);
            inputObjs = FilterSepTypeObj(inputObjs, sepType, self);
            inputObjs = FilterKindTypeObj(inputObjs, kindType);

            return inputObjs;
        }

        /// <summary>
        /// 行
        /// </summary>
        public static List<T> FilterRow<T>(List<T> objs, int A, int B) where T : IBDActionObj
        {
            // Keeps objects whose CenterRow equals A or B; passing the same value for both limits
            // the result to one row.
            var targets = objs.FindAll(data => data.CenterRow == A || data.CenterRow == B);
            return targets;
        }

        /// <summary>
        /// 列
        /// </summary>
        public static List<T> FilterCol<T>(List<T> objs, int A, int B) where T : IBDActionObj
        {
            // Same as FilterRow, but compares CenterCol.
            var targets = objs.FindAll(data => data.CenterCol == A || data.CenterCol == B);
            return targets;
        }

        /// <summary>
        /// 1_43 NPC預設目標, 先看排在II列的英雄, 再來是第一個英雄
        /// </summary>
        public static List<T> FilterDefaultTarget<T>(List<T> objs, IBDActionObj self) where T : IBDActionObj
        {
            var results = new List<T>();

            // self must be a BDMonsterObj, or this cast throws. A null self passes the cast and
            // fails only when a hero is reached and LocationRange is read.
            var me = (BDMonsterObj)self;
            int firstHeroIndex = -1; //第一個英雄順序
            
            //找第一個II列英雄順序
            for (int i = 0; i < objs.Count; i++)
            {
                var obj = objs[i];
                // Only HERO objects count. The first one seen is kept as the fallback even when it
                // lies outside LocationRange.
                if (obj.Kind == PlayerKind.HERO)
                {
                    if (firstHeroIndex == -1)
                    {
                        firstHeroIndex = i;
                    }

                    // The first hero whose CenterCol is in the monster's LocationRange is returned
                    // at once. Example: with objs [army, hero A at col 0, hero B at col 1] and a
                    // LocationRange containing 1, B is returned. If the range contains neither
                    // column, A is returned after the loop.
                    if (me.LocationRange.Contains(objs[i].CenterCol))
                    {
                        //傳回II列英雄
                        results.Add(objs[i]);
                        return results;
                    }
                }
            }

            // A list with no heroes gives an empty result.
            if (firstHeroIndex >= 0)
            {
                results.Add(objs[firstHeroIndex]);
            }

            return results;
        }

        /// <summary>
        /// 特記: self == current
        /// </summary>
        public static List<IBDActionObj> FilterDirectionNumber(List<IBDActionObj> objs, int direction, int number)
        {
            // When there are no more objects than requested, the input list itself is returned,
            // unsorted and not copied. A negative number fails this test, and the loop below then
            // adds nothing, so the result is empty.
            if (objs.Count <= number)
            {
                return objs;
            }

            // The int is cast to DirectionType; only Up, Down, Left and Right fill targetSort.
            DirectionType directionType = (DirectionType)direction;

            List<IBDActionObj> targetSort = new List<IBDActionObj>();
            List<IBDActionObj> results = new List<IBDActionObj>();

            switch (directionType)
            {
                case DirectionType.Up:
                    // Up puts the smallest row first, then the smallest column. Down reverses only
                    // the row order, and Right reverses only the column order; row and column both
                    // come from MapMethod using ObjIndex.
                    targetSort = objs.OrderBy(x => MapMethod.IndexToRow(x.ObjIndex)).ThenBy(x => MapMethod.IndexToCol(x.ObjIndex)).ToList();
                    break;
                case DirectionType.Down:
                    targetSort = objs.OrderByDescending(x => MapMethod.IndexToRow(x.ObjIndex)).ThenBy(x => MapMethod.IndexToCol(x.ObjIndex)).ToList();
                    break;
                case DirectionType.Left:
                    targetSort = objs.OrderBy(x => MapMethod.IndexToCol(x.ObjIndex)).ThenBy(x => MapMethod.IndexToRow(x.ObjIndex)).ToList();
                    break;
                case DirectionType.Right:
                    targetSort = objs.OrderByDescending(x => MapMethod.IndexToCol(x.ObjIndex)).ThenBy(x => MapMethod.IndexToRow(x.ObjIndex)).ToList();
                    break;
            }

            // Takes the first number entries of the sorted list. Example: with 5 objects, number 2
            // and Left, the two lowest columns win, and ties go to the lower row. For a direction
            // outside the four cases, targetSort is empty and indexing it throws.
            for (int i = 0; i < number; i++)
            {
                results.Add(targetSort[i]);
            }

            return results;
        }
    }

    /// <summary>
    /// 取得哪種血量。(取得最大血量、現在血量、損失血量)
    /// </summary>
    public class GetHpMethodV2
    {
        /// <summary>
        /// Lose is the missing HP: MaxHp 1000 with Hp 650 gives 350. A type without a case returns
        /// 0 instead of throwing.
        /// </summary>
        public static int Get(GetHpType type, IBDActionObj obj)
        {
            switch (type)
            {
                case GetHpType.Max:
                    return obj.MaxHp;
                case GetHpType.Now:
                    return obj.Hp;
                case GetHpType.Lose:
                    return (obj.MaxHp - obj.Hp);
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// 方向隨機
    /// </summary>
    public class DirectionMethod
    {
        public static DirectionType Random()
        {
            // Casts a random integer from GetInt(1, 9) on the shared battle generator, so which
            // directions can appear depends on DirectionType's numeric values.
            // FilterDirectionNumber sorts only for Up, Down, Left and Right.
            return (DirectionType)BattleDataV2.Instance.Random.GetInt(1, 9);
        }
    }
}
