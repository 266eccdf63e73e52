// Working replacement for the maker's XRite utility framework (stubs/): test helpers that count events.
using NUnit.Framework;

namespace XRite.Utility
{
    /// <summary>Counts how often the event it is subscribed to (through Catch) was raised.</summary>
    public class EventCatcher
    {
        public int Count;

        public void Catch()
        {
            Count++;
        }
    }

    public class TestHelper
    {
        /// <summary>Asserts the number of events caught since the last check, then starts counting anew.</summary>
        public static void AssertEventCount(EventCatcher catcher, int expected)
        {
            Assert.AreEqual(expected, catcher.Count, "event count");
            catcher.Count = 0;
        }
    }
}
