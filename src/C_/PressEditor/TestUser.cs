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
            return parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Types the text into the box, then leaves it.</summary>
        public static void Type(Control box, string text)
        {
            Control textBox = box;
            foreach (Control child in box.Controls)
            {
                if (child is TextBox)
                {
                    textBox = child;
                }
            }
            textBox.Text = text;
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { EventArgs.Empty });
        }
    }
}
