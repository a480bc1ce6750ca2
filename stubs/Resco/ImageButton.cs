// Stand-in for Resco's OutlookControls.ImageButton: a WinForms button that draws its image (the
// pressed image while held) and its text, with the colours set for each state.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.OutlookControls
{
    public class ImageButton : Control, ISupportInitialize
    {
        bool pressed;

        public Image ImageDefault { get; set; }
        public Image ImagePressed { get; set; }
        public Color BorderColor { get; set; }
        public Color PressedBackColor { get; set; }
        public Color PressedBorderColor { get; set; }
        public Color PressedForeColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(pressed ? PressedBackColor : BackColor);
            Image image = pressed && ImagePressed != null ? ImagePressed : ImageDefault;
            if (image != null)
            {
                e.Graphics.DrawImage(image, (Width - image.Width) / 2, string.IsNullOrEmpty(Text) ? (Height - image.Height) / 2 : 2);
            }
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, pressed ? PressedForeColor : ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            }
            using (Pen pen = new Pen(pressed ? PressedBorderColor : BorderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            base.OnPaint(e);
        }
    }
}
