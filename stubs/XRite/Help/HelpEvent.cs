// Working replacement for the maker's XRite help framework (stubs/): no help pages exist, so it shows the topic asked for.
using System.Windows.Forms;

namespace XRite.Help.UI
{
    public class HelpEvent
    {
        private readonly string m_topic;
        private readonly IWin32Window m_owner;

        public HelpEvent()
        {
        }

        public HelpEvent(string topic, IWin32Window owner)
        {
            m_topic = topic;
            m_owner = owner;
        }

        public void DisplayHelpDialog()
        {
            MessageBox.Show(m_owner, "Help topic: " + m_topic, "Help");
        }
    }
}
