// Working replacement for Rhino Mocks (stubs/): the repository that creates, replays and verifies mocks.
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using Rhino.Mocks.Exceptions;

namespace Rhino.Mocks
{
    public class MockRepository
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        private readonly List<Recorder> recorders = new List<Recorder>();

        internal bool Replaying { get; private set; }

        public T CreateMock<T>()
        {
            Recorder recorder = new Recorder(this);
            object proxy = typeof(T).IsInterface
                ? Generator.CreateInterfaceProxyWithoutTarget(typeof(T), recorder)
                : Generator.CreateClassProxy(typeof(T), recorder);
            recorder.Ready = true;   // calls made by the class's own constructor are not recorded
            recorders.Add(recorder);
            return (T)proxy;
        }

        public void ReplayAll()
        {
            // The flag covers the whole repository, so a mock created after ReplayAll replays at
            // once; in Rhino Mocks such a mock starts in record mode.
            Replaying = true;
            Recorder.Last = null;
        }

        public void VerifyAll()
        {
            List<string> problems = new List<string>();
            foreach (Recorder recorder in recorders)
            {
                problems.AddRange(recorder.Failures);
                problems.AddRange(recorder.Expectations.Where(e => !e.Used).Select(e => "Expected call was not made: " + e));
            }
            if (problems.Count > 0)
            {
                throw new ExpectationViolationException(string.Join(Environment.NewLine, problems));
            }
        }
    }
}
