// Working replacement for the maker's XRite UI framework (stubs/): ScalableRadioButtonPanel, a panel that tracks which child was clicked.
namespace XRite.UI.Scalable.Control
{
    using System;

    /// <summary>
    /// A panel of radio-like children. Derived panels route their children's Click to
    /// <see cref="OnControlClicked"/>, which records the clicked child's index in
    /// <see cref="m_iSelectedIndex"/> and calls <see cref="OnControlClickedImpl"/>.
    /// </summary>
    public class ScalableRadioButtonPanel : ScalablePanel
    {
        /// <summary>Index in Controls of the child clicked last (-1: none).</summary>
        protected int m_iSelectedIndex = -1;

        /// <summary>Click handler for the panel's children.</summary>
        protected void OnControlClicked(object sender, EventArgs e)
        {
            m_iSelectedIndex = Controls.IndexOf((System.Windows.Forms.Control)sender);
            OnControlClickedImpl();
        }

        /// <summary>
        /// Reacts to a child click; by default the clicked button becomes the only selected
        /// <see cref="ScalableButton"/> of the panel.
        /// </summary>
        protected virtual void OnControlClickedImpl()
        {
            if (m_iSelectedIndex < 0 || m_iSelectedIndex >= Controls.Count)
            {
                return;
            }

            System.Windows.Forms.Control clicked = Controls[m_iSelectedIndex];
            foreach (System.Windows.Forms.Control child in Controls)
            {
                ScalableButton button = child as ScalableButton;
                if (button != null)
                {
                    button.Selected = child == clicked;
                }
            }
        }
    }
}
