using System;
using System.Windows.Forms;
using XRite.Help.UI;

namespace ATSIICore.Help
{
    public static class HelpHelper
    {
        /// <summary>Creates the help event that shows the topic for the given window.</summary>
        public static HelpEvent CreateHelpEvent(Type type, Control control, string topic)
        {
            return new HelpEvent(topic, control);
        }
    }
}
