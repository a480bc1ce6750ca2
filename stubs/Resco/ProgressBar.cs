// Stand-in for Resco's ProgressBar control: a plain WinForms control that draws a bar and, when
// ShowText is set, the value in per cent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.ProgressBar
{
    public enum ProgressBarBorderStyle { None, FlatThin }

    public enum ProgressBarBarStyle { Solid }

    public enum FillDirection { Horizontal, Vertical }

    /// <summary>A gradient's colours; the stand-in draws the bar in its BarColor alone.</summary>
    public class GradientColor
    {
        public GradientColor(Color startColor, Color middleColor1, Color middleColor2, Color endColor, int startOffset, int endOffset, FillDirection direction)
        {
        }
    }

    public class ProgressBar : Control
    {
        int value;
        Color barColor = Color.LimeGreen;
        Color backgroundColor = Color.Gainsboro;

        public ProgressBarBorderStyle BorderStyle { get; set; }

        public ProgressBarBarStyle BarStyle { get; set; }

        public bool ShowText { get; set; }

        public GradientColor BackgroundGradientColor { get; set; }

        public GradientColor BarGradientColor { get; set; }

        public Color BarColor
        {
            get { return barColor; }
            set { barColor = value; Invalidate(); }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(0, Math.Min(100, value)); Text = this.value + "%"; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(backgroundColor);
            using (Brush bar = new SolidBrush(barColor))
            {
                e.Graphics.FillRectangle(bar, 0, 0, Width * value / 100, Height);
            }
            if (BorderStyle != ProgressBarBorderStyle.None)
            {
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
            }
            if (ShowText)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
