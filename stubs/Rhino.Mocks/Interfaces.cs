// Working replacement for Rhino Mocks (stubs/): the option and event-raiser interfaces callers use.
using System;

namespace Rhino.Mocks.Interfaces
{
    public interface IMethodOptions<T>
    {
        IMethodOptions<T> Return(T value);

        IMethodOptions<T> Throw(Exception e);

        IMethodOptions<T> IgnoreArguments();

        IEventRaiser GetEventRaiser();
    }

    public interface IEventRaiser
    {
        void Raise(params object[] args);
    }
}
