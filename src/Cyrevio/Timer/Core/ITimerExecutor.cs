/*
 * Internal timer plumbing. It names the counter kinds and declares an executor that takes timers
 * with a start delay, holds the server time, and computes differences and offsets from it in
 * seconds.
 */
namespace Cyrevio.Timer.Core
{
    internal enum CounterType
    {
        Interval,
        CircleInterval,
        CircleComplete,
        Complete
    }

    internal interface ITimerExecutor
    {
        void AddTimer(ITimerUpdate timer, float startDelay);
        void SetServerTime(double sec);
        double Diff(double serverTime);
        double Add(double sec);
    }
}
