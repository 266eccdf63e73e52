// Working replacement for Rhino Mocks (stubs/): Expect.Call, LastCall and the options set on the last recorded call.
using System;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
    public static class Expect
    {
        public static IMethodOptions<T> Call<T>(T ignored)
        {
            return new MethodOptions<T>(Recorder.TakeLast("Expect.Call"));
        }
    }

    public static class LastCall
    {
        public static IMethodOptions<object> IgnoreArguments()
        {
            return new MethodOptions<object>(Recorder.TakeLast("LastCall")).IgnoreArguments();
        }
    }

    internal class MethodOptions<T> : IMethodOptions<T>
    {
        private readonly Expectation expectation;

        public MethodOptions(Expectation expectation)
        {
            this.expectation = expectation;
        }

        public IMethodOptions<T> Return(T value)
        {
            // The value is stored unchecked, where Rhino Mocks rejects a value of the wrong type
            // or a second return value or exception.
            expectation.Value = value;
            return this;
        }

        public IMethodOptions<T> Throw(Exception e)
        {
            expectation.Error = e;
            return this;
        }

        public IMethodOptions<T> IgnoreArguments()
        {
            expectation.AnyArgs = true;
            return this;
        }

        public IEventRaiser GetEventRaiser()
        {
            if (!expectation.Method.Name.StartsWith("add_"))
            {
                throw new InvalidOperationException("GetEventRaiser: the last call was not an event subscription: " + expectation);
            }
            return new EventRaiser(expectation);
        }
    }
}
