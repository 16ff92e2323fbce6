/*
 * An internal timer, combining ITimerCircle and ITimer, that is started and then advanced by a
 * ticks value.
 */
namespace Cyrevio.Timer.Core
{
    internal interface ITimerUpdate : ITimerCircle, ITimer
    {
        void StartTimer();
        void UpdateTimer(float ticks);
    }
}
