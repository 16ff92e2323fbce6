// Stand-in for Unity's player loop: the lifecycle messages sent by reflection, coroutines and the
// clock. Nothing runs by itself: the host (the example, a test) calls EngineLoop.Frame or Run.
// Each frame advances the clock by Time.deltaTime; WaitForSeconds waits on that clock, and Run jumps
// the clock ahead when every routine is only waiting for time. Run stops after maxFrames, so no
// routine can spin forever.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        static readonly HashSet<Component> Awoken = new HashSet<Component>();
        static readonly HashSet<Component> Enabled = new HashSet<Component>();
        static readonly Dictionary<string, MethodInfo> Methods = new Dictionary<string, MethodInfo>();

        internal static object Send(Component component, string message)
        {
            var key = component.GetType().FullName + "." + message;
            MethodInfo method;
            if (!Methods.TryGetValue(key, out method))
            {
                for (var t = component.GetType(); method == null && t != typeof(Component); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                Methods[key] = method;
            }
            try
            {
                return method == null ? null : method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown by the message reaches the caller of Send, such as
                // AddComponent or Frame. Unity instead logs exceptions from its lifecycle messages
                // and carries on.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                return null;
            }
        }

        internal static void SetScene(GameObject go, bool scene)
        {
            foreach (var item in go.transform.Walk())
            {
                item.inScene = scene;
            }
        }

        internal static void OnActiveChanged(GameObject go, bool before)
        {
            var after = go.activeInHierarchy;
            if (before == after)
            {
                return;
            }
            if (after)
            {
                Activate(go);
            }
            else
            {
                Deactivate(go);
            }
        }

        static void Activate(GameObject go)
        {
            var objects = go.transform.Walk().Where(o => o.activeInHierarchy).ToList();
            foreach (var component in objects.SelectMany(o => o.components).ToList())
            {
                Awake(component);
            }
            foreach (var component in objects.SelectMany(o => o.components).ToList())
            {
                if (component.gameObject.activeInHierarchy)
                {
                    Enable(component);
                }
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var component in go.transform.Walk().SelectMany(o => o.components).ToList())
            {
                Disable(component);
            }
            EngineLoop.Stop(r => r.Owner != null && r.Owner.gameObject != null && !r.Owner.gameObject.activeInHierarchy);
        }

        internal static void Awake(Component component)
        {
            if (component is MonoBehaviour && Awoken.Add(component))
            {
                Send(component, "Awake");
            }
        }

        internal static void Enable(Component component)
        {
            var behaviour = component as MonoBehaviour;
            if (behaviour != null && behaviour.enabledValue && Enabled.Add(component))
            {
                Send(component, "OnEnable");
                EngineLoop.ScheduleStart(behaviour);
            }
        }

        internal static void Disable(Component component)
        {
            if (Enabled.Remove(component))
            {
                Send(component, "OnDisable");
            }
        }

        internal static void Destroyed(Component component)
        {
            Disable(component);
            if (Awoken.Remove(component))
            {
                Send(component, "OnDestroy");
            }
            EngineLoop.Stop(r => r.Owner == component);
            component.destroyed = true;
        }

        internal static bool IsEnabled(Component component)
        {
            return Enabled.Contains(component);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// The step is fixed at 1/30 of a second in this stub, while Unity's deltaTime is the
        /// measured length of each frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 30f; } }
    }

    public static class EngineLoop
    {
        internal class Routine
        {
            internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
            internal MonoBehaviour Owner;
            internal float WakeAt;
            internal Coroutine WaitFor;
            internal bool Done;
        }

        static readonly List<Routine> Routines = new List<Routine>();
        static readonly HashSet<MonoBehaviour> Started = new HashSet<MonoBehaviour>();
        static readonly List<MonoBehaviour> PendingStarts = new List<MonoBehaviour>();

        internal static void ScheduleStart(MonoBehaviour behaviour)
        {
            if (!Started.Contains(behaviour) && !PendingStarts.Contains(behaviour))
            {
                PendingStarts.Add(behaviour);
            }
        }

        internal static Coroutine Start(IEnumerator body, MonoBehaviour owner)
        {
            var routine = new Routine { Owner = owner };
            routine.Stack.Push(body);
            Routines.Add(routine);
            var coroutine = new Coroutine(routine);
            Step(routine);
            return coroutine;
        }

        internal static void Stop(Func<Routine, bool> match)
        {
            foreach (var routine in Routines.Where(match).ToList())
            {
                routine.Done = true;
                Routines.Remove(routine);
            }
        }

        /// <summary>True while a Start is pending or a routine is running.</summary>
        public static bool Busy
        {
            get { return PendingStarts.Count > 0 || Routines.Count > 0; }
        }

        /// <summary>One frame: pending Starts, Update, then the routines that are due.</summary>
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (var behaviour in PendingStarts.ToList())
            {
                PendingStarts.Remove(behaviour);
                if (behaviour && Lifecycle.IsEnabled(behaviour) && Started.Add(behaviour))
                {
                    var result = Lifecycle.Send(behaviour, "Start") as IEnumerator;
                    if (result != null)
                    {
                        behaviour.StartCoroutine(result);
                    }
                }
            }
            // Only Update is sent. LateUpdate and FixedUpdate, which Unity also calls, are never
            // sent by this stub.
            foreach (var behaviour in GameObject.Roots.ToList().SelectMany(r => r.transform.Walk()).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(Lifecycle.IsEnabled).ToList())
            {
                Lifecycle.Send(behaviour, "Update");
            }
            foreach (var routine in Routines.ToList())
            {
                if (!routine.Done && Time.time >= routine.WakeAt && (routine.WaitFor == null || routine.WaitFor.routine.Done))
                {
                    Step(routine);
                }
            }
        }

        /// <summary>
        /// Runs frames until nothing is pending, at most maxFrames; jumps the clock when every
        /// routine only waits for time. Returns false if work was still pending at the limit.
        /// </summary>
        public static bool Run(int maxFrames = 10000)
        {
            for (int i = 0; i < maxFrames && Busy; i++)
            {
                if (PendingStarts.Count == 0 && Routines.All(r => r.WaitFor == null && r.WakeAt > Time.time + Time.deltaTime))
                {
                    // Jumping the clock to the earliest wake time has no counterpart in Unity,
                    // where Time.time only advances with real frames.
                    Time.time = Routines.Min(r => r.WakeAt) - Time.deltaTime;
                }
                Frame();
            }
            return !Busy;
        }

        static void Step(Routine routine)
        {
            routine.WaitFor = null;
            while (!routine.Done)
            {
                if (routine.Owner != null && !routine.Owner)
                {
                    break;
                }
                var top = routine.Stack.Peek();
                if (!top.MoveNext())
                {
                    routine.Stack.Pop();
                    if (routine.Stack.Count == 0)
                    {
                        break;
                    }
                    continue;
                }
                var current = top.Current;
                var nested = current as IEnumerator;
                if (nested != null)
                {
                    routine.Stack.Push(nested);
                    continue;
                }
                var seconds = current as WaitForSeconds;
                // A WaitForEndOfFrame is treated like yield null and resumes on the next Frame.
                // Unity resumes it at the end of the same frame.
                routine.WakeAt = Time.time + (seconds != null ? seconds.seconds : 0f);
                routine.WaitFor = current as Coroutine;
                return;
            }
            routine.Done = true;
            Routines.Remove(routine);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly EngineLoop.Routine routine;

        internal Coroutine(EngineLoop.Routine routine)
        {
            this.routine = routine;
        }

        internal void Stop()
        {
            EngineLoop.Stop(r => r == routine);
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }
}
