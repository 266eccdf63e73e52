// Working replacement for Rhino Mocks (stubs/): the per-mock interceptor that records, then replays, calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Rhino.Mocks.Exceptions;

namespace Rhino.Mocks
{
    internal class Expectation
    {
        public MethodInfo Method;
        public object[] Args;
        public bool AnyArgs;
        public object Value;
        public Exception Error;
        public bool Used;
        public readonly List<Delegate> Subscribers = new List<Delegate>();

        public bool Matches(MethodInfo method, object[] args)
        {
            if (Used || Method != method)
            {
                return false;
            }
            // Arguments are compared with Equals one by one, so an array argument matches only the
            // same array instance; Rhino Mocks compares array arguments element by element.
            return AnyArgs || Args.SequenceEqual(args, EqualityComparer<object>.Default);
        }

        public override string ToString()
        {
            return Recorder.Describe(Method, Args) + (AnyArgs ? " (any arguments)" : "");
        }
    }

    internal class Recorder : IInterceptor
    {
        internal static Expectation Last;
        internal readonly List<Expectation> Expectations = new List<Expectation>();
        internal readonly List<string> Failures = new List<string>();
        internal bool Ready;
        private readonly MockRepository repository;

        public Recorder(MockRepository repository)
        {
            this.repository = repository;
        }

        public void Intercept(IInvocation invocation)
        {
            MethodInfo method = invocation.GetConcreteMethod();
            if (!Ready || method.GetBaseDefinition().DeclaringType == typeof(object))
            {
                if (invocation.InvocationTarget != null && !method.IsAbstract)
                {
                    invocation.Proceed();
                }
                else
                {
                    invocation.ReturnValue = DefaultOf(method.ReturnType);
                }
                return;
            }
            object[] args = invocation.Arguments.ToArray();
            if (!repository.Replaying)
            {
                Last = new Expectation { Method = method, Args = args, Value = DefaultOf(method.ReturnType) };
                Expectations.Add(Last);
                invocation.ReturnValue = Last.Value;
                return;
            }
            Expectation match = Expectations.FirstOrDefault(e => e.Matches(method, args));
            if (match == null)
            {
                string message = "Unexpected call: " + Describe(method, args);
                Failures.Add(message);
                throw new ExpectationViolationException(message);
            }
            match.Used = true;
            if (method.IsSpecialName && method.Name.StartsWith("add_") && args.Length == 1 && args[0] is Delegate)
            {
                match.Subscribers.Add((Delegate)args[0]);
            }
            if (match.Error != null)
            {
                throw match.Error;
            }
            invocation.ReturnValue = match.Value;
        }

        internal static Expectation TakeLast(string caller)
        {
            if (Last == null)
            {
                throw new InvalidOperationException(caller + ": no call on a mock was recorded before it (is the repository already replaying?).");
            }
            return Last;
        }

        internal static string Describe(MethodInfo method, object[] args)
        {
            string text = string.Join(", ", args.Select(a => a == null ? "null" : a is string ? "\"" + a + "\"" : a.ToString()));
            return method.DeclaringType.Name + "." + method.Name + "(" + text + ")";
        }

        private static object DefaultOf(Type type)
        {
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
