// Working replacement for Rhino Mocks (stubs/): the exception thrown for unexpected or missing calls.
using System;

namespace Rhino.Mocks.Exceptions
{
    public class ExpectationViolationException : Exception
    {
        public ExpectationViolationException(string message)
            : base(message)
        {
        }
    }
}
