// Working replacement for Rhino Mocks (stubs/): raises an event on the handlers subscribed during replay.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
    internal class EventRaiser : IEventRaiser
    {
        private readonly Expectation subscription;

        public EventRaiser(Expectation subscription)
        {
            this.subscription = subscription;
        }

        public void Raise(params object[] args)
        {
            // With nobody subscribed this stub throws, where Rhino Mocks raises nothing.
            if (subscription.Subscribers.Count == 0)
            {
                throw new InvalidOperationException("Raise: nothing has subscribed through " + subscription);
            }
            foreach (Delegate handler in subscription.Subscribers.ToArray())
            {
                try
                {
                    handler.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }
}
