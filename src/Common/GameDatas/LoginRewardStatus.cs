/*
 * Login reward states numbered 1 to 3. No member has the value 0.
 */
namespace Common.GameDatas
{
    public enum LoginRewardStatus
    {
        MISSING     = 1,    // 忘記領
        NOT_YET     = 2,    // 還沒到
        GOT         = 3,    // 已領取
    }
}
