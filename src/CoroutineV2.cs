/*
 * Runs a queue of coroutine steps in order as one Unity coroutine: the Then methods enqueue
 * factories, Start hands this enumerator to the target behaviour or to a hidden runner kept across
 * scenes, and MoveNext drains the queue. Each started chain is recorded with its target in a
 * static list so StopCoroutinesBy can stop them together, and it leaves that list when it finishes
 * or is stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A chain of coroutine steps run one after another on a MonoBehaviour, or on a shared runner when
/// no target is given. StopCoroutinesBy stops every chain started on a target.
/// </summary>
public class CoroutineV2 : IEnumeratorV2
{
    private class Runner : MonoBehaviour
    {
    }

    private static Runner _runner;
    /// <summary>
    /// Pairs of start target and chain; the target is null for chains started without one, and
    /// StopCoroutinesBy matches it by reference.
    /// </summary>
    private static readonly List<KeyValuePair<object, CoroutineV2>> _started = new List<KeyValuePair<object, CoroutineV2>>();

    /// <summary>
    /// Factories rather than enumerators, so factory-based steps create their routine only when the
    /// previous step has ended.
    /// </summary>
    private readonly Queue<Func<IEnumerator>> _steps = new Queue<Func<IEnumerator>>();
    private IEnumerator _current;
    private MonoBehaviour _host;
    private Coroutine _coroutine;
    private bool _stopped;

    public bool isDone { get; private set; }
    public bool pause { get; set; }
    /// <summary>
    /// Null while paused, so Unity waits one frame and calls MoveNext again.
    /// </summary>
    public object Current { get { return _current == null || pause ? null : _current.Current; } }

    private static MonoBehaviour SharedRunner
    {
        get
        {
            // Created lazily; a destroyed runner compares equal to null under Unity's object
            // equality, so a new one is made in that case.
            if (_runner == null)
            {
                var go = new GameObject("CoroutineV2");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _runner = go.AddComponent<Runner>();
            }
            return _runner;
        }
    }

    public static CoroutineV2 Single(IEnumerator routine)
    {
        var co = new CoroutineV2();
        co.Then(routine);
        return co;
    }

    public static CoroutineV2 Serial(params IEnumerator[] routines)
    {
        var co = new CoroutineV2();
        co.ThenSerial(routines);
        return co;
    }

    public static CoroutineV2 Parallel(params IEnumerator[] routines)
    {
        return Parallel((IList<IEnumerator>)routines);
    }

    public static CoroutineV2 Parallel(IList<IEnumerator> routines)
    {
        var co = new CoroutineV2();
        co.ThenParallel(routines);
        return co;
    }

    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        return SharedRunner.StartCoroutine(routine);
    }

    public static void StopCoroutinesBy(object target, bool force = true)
    {
        // FindAll copies the matches first, since Stop removes entries from the list being
        // searched.
        foreach (var pair in _started.FindAll(p => p.Key == target))
        {
            pair.Value.Stop(force);
        }
    }

    public Coroutine Start(object target = null)
    {
        // A target that is not a MonoBehaviour still serves as the key for StopCoroutinesBy, but
        // the chain then runs on the shared runner.
        _host = target as MonoBehaviour ?? SharedRunner;
        _started.Add(new KeyValuePair<object, CoroutineV2>(target, this));
        _coroutine = _host.StartCoroutine(this);
        return _coroutine;
    }

    public void Stop(bool force = true)
    {
        _stopped = true;
        isDone = true;
        _started.RemoveAll(p => p.Value == this);
        if (_host != null && _coroutine != null)
        {
            _host.StopCoroutine(_coroutine);
        }
    }

    public bool MoveNext()
    {
        // Example for Serial(a, b): the first call dequeues a and returns after its first yield;
        // when a ends, b is dequeued and advanced in that same call; when b ends with the queue
        // empty the chain is marked done. A step that ends at once, such as WaitFrame(0), costs no
        // frame.
        while (!_stopped)
        {
            if (pause)
            {
                return true;
            }
            if (_current != null && _current.MoveNext())
            {
                return true;
            }
            if (_steps.Count == 0)
            {
                break;
            }
            _current = _steps.Dequeue()();
        }
        isDone = true;
        _started.RemoveAll(p => p.Value == this);
        return false;
    }

    public void Reset()
    {
    }

    public IEnumeratorV2 Then(IEnumerator routine)
    {
        return Then(() => routine);
    }

    public IEnumeratorV2 Then(Func<IEnumerator> routine)
    {
        _steps.Enqueue(routine);
        return this;
    }

    public IEnumeratorV2 ThenAction(Action action, float delay = 0.0f)
    {
        return Then(() => RunAction(action, delay));
    }

    public IEnumeratorV2 ThenWaitTime(float time)
    {
        return Then(() => WaitTime(time));
    }

    public IEnumeratorV2 ThenWaitFrame(int frame)
    {
        return Then(() => WaitFrame(frame));
    }

    public IEnumeratorV2 ThenParallel(params IEnumerator[] routines)
    {
        return ThenParallel((IList<IEnumerator>)routines);
    }

    public IEnumeratorV2 ThenParallel(IList<IEnumerator> routines)
    {
        return Then(() => RunParallel(routines));
    }

    public IEnumeratorV2 ThenParallel(params Func<IEnumerator>[] routines)
    {
        return ThenParallel((IList<Func<IEnumerator>>)routines);
    }

    public IEnumeratorV2 ThenParallel(IList<Func<IEnumerator>> routines)
    {
        // The list is copied and each factory is called only when this step starts.
        return Then(() => RunParallel(new List<Func<IEnumerator>>(routines).ConvertAll(r => r())));
    }

    public IEnumeratorV2 ThenSerial(params IEnumerator[] routines)
    {
        return ThenSerial((IList<IEnumerator>)routines);
    }

    public IEnumeratorV2 ThenSerial(IList<IEnumerator> routines)
    {
        foreach (var routine in routines)
        {
            Then(routine);
        }
        return this;
    }

    public IEnumeratorV2 ThenSerial(params Func<IEnumerator>[] routines)
    {
        return ThenSerial((IList<Func<IEnumerator>>)routines);
    }

    public IEnumeratorV2 ThenSerial(IList<Func<IEnumerator>> routines)
    {
        foreach (var routine in routines)
        {
            Then(routine);
        }
        return this;
    }

    private static IEnumerator RunAction(Action action, float delay)
    {
        if (delay > 0)
        {
            // A delay of zero or less runs the action in the same frame the step begins.
            yield return new WaitForSeconds(delay);
        }
        action();
    }

    private static IEnumerator WaitTime(float time)
    {
        yield return new WaitForSeconds(time);
    }

    private static IEnumerator WaitFrame(int frame)
    {
        for (int i = 0; i < frame; i++)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Uses _host, so it needs Start to have run; the routines all start at once, and the step
    /// waits on each in turn, ending when the last one has finished.
    /// </summary>
    private IEnumerator RunParallel(IList<IEnumerator> routines)
    {
        var running = new List<Coroutine>();
        foreach (var routine in routines)
        {
            running.Add(_host.StartCoroutine(routine));
        }
        foreach (var coroutine in running)
        {
            yield return coroutine;
        }
    }
}

public static class CoroutineV2Extension
{
    /// <summary>
    /// Stops every CoroutineV2 chain started on this behaviour.
    /// </summary>
    public static void StopCoroutinesBy(this MonoBehaviour target, bool force)
    {
        CoroutineV2.StopCoroutinesBy(target, force);
    }
}
