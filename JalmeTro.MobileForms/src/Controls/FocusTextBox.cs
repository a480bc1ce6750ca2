using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.MobileForms.Controls
{
    /// <summary>
    /// A text box that shows where the input goes: it is highlighted while it has the focus and
    /// selects its text on entry, so a scan or typing replaces the old value.
    /// </summary>
    public class FocusTextBox : TextBox
    {
        static readonly Color FocusColor = Color.FromArgb(255, 255, 192);

        protected override void OnGotFocus(EventArgs e)
        {
            BackColor = FocusColor;
            SelectAll();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            BackColor = SystemColors.Window;
            base.OnLostFocus(e);
        }
    }
}
