// Working replacement for the maker's XRite utility framework (stubs/): the parameterless event delegate and its helpers.
using System;
using System.Windows.Forms;

namespace XRite.Utility
{
    public delegate void GenericEventHandler();

    public static class GenericEventHandlerHelper
    {
        public static void FireEvent(GenericEventHandler handler)
        {
            if (handler != null)
            {
                handler();
            }
        }
    }

    public static class SynchronizedInvokeHelper
    {
        /// <summary>Runs the action on the thread that created the control.</summary>
        public static void ExecuteOnCreateThread(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
