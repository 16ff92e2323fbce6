// Stand-in for UnityEngine.Events: listeners added in code, and persistent listeners (a target
// object and a method name, as a view binds them) that Instantiate points at the copies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal class Persistent
        {
            internal Object Target;
            internal string Method;
            internal object Argument;
            internal bool HasArgument;
        }

        internal List<Persistent> persistent = new List<Persistent>();

        internal void AddPersistent(Object target, string method, object argument, bool hasArgument)
        {
            persistent.Add(new Persistent { Target = target, Method = method, Argument = argument, HasArgument = hasArgument });
        }

        internal UnityEventBase CloneWith(Func<Object, Object> remap)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            copy.persistent = persistent.Select(p => new Persistent { Target = remap(p.Target), Method = p.Method, Argument = p.Argument, HasArgument = p.HasArgument }).ToList();
            return copy;
        }

        protected void InvokePersistent(object[] args)
        {
            foreach (var p in persistent.ToList())
            {
                if (!p.Target)
                {
                    continue;
                }
                var call = p.HasArgument ? new[] { p.Argument } : args;
                var method = p.Target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == p.Method && m.GetParameters().Length == call.Length)
                    ?? throw new MissingMethodException(p.Target.GetType().Name, p.Method);
                var parameters = method.GetParameters();
                for (int i = 0; i < call.Length; i++)
                {
                    var type = parameters[i].ParameterType;
                    if (call[i] is GameObject && typeof(Component).IsAssignableFrom(type))
                    {
                        call[i] = ((GameObject)call[i]).GetComponent(type);
                    }
                    else if (call[i] != null && !type.IsInstanceOfType(call[i]))
                    {
                        call[i] = type.IsEnum ? Enum.ToObject(type, call[i]) : Convert.ChangeType(call[i], type);
                    }
                }
                try
                {
                    method.Invoke(p.Target, call);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        UnityAction _calls;

        public void AddListener(UnityAction call) { _calls += call; }
        public void RemoveListener(UnityAction call) { _calls -= call; }
        public void RemoveAllListeners() { _calls = null; }

        public void Invoke()
        {
            InvokePersistent(new object[0]);
            if (_calls != null)
            {
                _calls();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        UnityAction<T0> _calls;

        public void AddListener(UnityAction<T0> call) { _calls += call; }
        public void RemoveListener(UnityAction<T0> call) { _calls -= call; }
        public void RemoveAllListeners() { _calls = null; }

        public void Invoke(T0 arg0)
        {
            InvokePersistent(new object[] { arg0 });
            if (_calls != null)
            {
                _calls(arg0);
            }
        }
    }

    public class UnityEvent<T0, T1> : UnityEventBase
    {
        /// <summary>
        /// This class has no AddListener or RemoveListener, unlike Unity's UnityEvent&lt;T0,
        /// T1&gt;, so only persistent listeners are called.
        /// </summary>
        public void Invoke(T0 arg0, T1 arg1)
        {
            InvokePersistent(new object[] { arg0, arg1 });
        }
    }
}
