using System;
using System.Reflection;
using System.Windows.Forms;

namespace PressEditor
{
    /// <summary>
    /// Test helper: does to a form's controls what the user does with the mouse and the keyboard.
    /// </summary>
    public static class TestUser
    {
        public static Control Find(Control parent, string name)
        {
            // This searches all descendants. Indexing throws IndexOutOfRangeException when no
            // control has the name, and takes the first when several do.
            return parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control control)
        {
            // Invoking the protected OnClick runs Click handlers on any control, labels included,
            // without a mouse event.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks the button, then closes the dialog it opens; returns the dialog's title.</summary>
        public static string ClickAndCloseDialog(Control button)
        {
            // ShowDialog blocks Click until the dialog closes. The timer ticks inside the dialog's
            // message loop and closes it; if no modal dialog opens, title stays null.
            string title = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // This skips the button's own form, which may itself be modal.
                    if (dialog.Modal && dialog != button.FindForm())
                    {
                        timer.Stop();
                        title = dialog.Text;
                        dialog.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Click(button);
            timer.Dispose();
            return title;
        }

        /// <summary>Types the text into the box, then leaves it.</summary>
        public static void Type(Control box, string text)
        {
            // With no TextBox child the text goes on box itself; with several, the last one gets
            // it.
            Control textBox = box;
            foreach (Control child in box.Controls)
            {
                if (child is TextBox)
                {
                    textBox = child;
                }
            }
            textBox.Text = text;
            // Raising OnLeave runs the handlers that act when the box is left.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { EventArgs.Empty });
        }
    }
}
