using System;
using System.Linq;
using JalmeTro;
using Resco.Controls.AdvancedList;
using System.Drawing;
using KCollect.StateMachine;
using KCollect.Context;
using Resco.UIElements;

namespace KCollect.Controls
{
    /// <summary>
    /// Extension methods that turn a VisualItem into a Resco UI control and fill caption text from
    /// a VisualMapping.
    /// </summary>
    public static class VisualItemHelper
    {
        private static double fontConstant = 1.8f;
        /// <summary>
        /// Base row height in pixels; multi-line text boxes, combos, buttons and the grid row all
        /// derive from it.
        /// </summary>
        private static int controlHeight = 42;
        public static UIControl GenerateUIControl(this VisualItem item)
        {
            UIControl uIControl;
            switch (item.VisualType)
            {
                case VisualType.TextBox:
                case VisualType.Label:
                    var textBox = new UITextBox();
                    if (item.Lines > 1)
                    {
                        textBox.Multiline = true;
                        // Height grows per line, e.g. 3 lines gives 42 * 3 = 126 pixels.
                        textBox.Height = controlHeight * item.Lines;
                    }
                    else
                    {
                        textBox.Height =  controlHeight;
                    }
                    textBox.ForeColor = item.Color;
                    uIControl = textBox;
                    break;
                case VisualType.ComboBox:
                    var combo = new UIComboBox();
                    combo.Height = controlHeight;
                    // DropDownList keeps the user to listed values; free typing is not allowed.
                    combo.DropDownStyle = UIComboBoxStyle.DropDownList;
                    combo.ForeColor = item.Color;
                    uIControl = combo;
                    break;
                case VisualType.CheckBox:
                    var checkBox = new UICheckBox();
                    checkBox.ForeColor = item.Color;
                    uIControl = checkBox;
                    break;
                case VisualType.Button:
                    var button = new UIButton();
                    button.Height = controlHeight;
                    button.ForeColor = item.Color;
                    uIControl = button;
                    break;
                // These three types share one layout: a text box and a "..." button side by side.
                case VisualType.CodeBookChoose:
                case VisualType.HeaderChoose:
                case VisualType.ItemChoose:
                    var grid = new UIGridPanel();
                    ((UIGridPanel)grid).Columns.Add(new GridLinePosition(70, GridLineValueType.Percent, true));
                    ((UIGridPanel)grid).Columns.Add(new GridLinePosition(30, GridLineValueType.Percent, true));
                    ((UIGridPanel)grid).Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 28, 0, 28, 0, 250, controlHeight);
                    ((UIGridPanel)grid).Name = "uiGridPanel1";
                    ((UIGridPanel)grid).Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
                    var UIButtonBarcode = new UIButton();
                    UIButtonBarcode.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 0, 0, 100, controlHeight);
                    UIButtonBarcode.Text = "...";
                    UIButtonBarcode.Height = controlHeight;
                    UIButtonBarcode.RoundedCornerRadius = 7;
                    UIButtonBarcode.RoundedCornerStyles = RoundedCornerStyles.LR | RoundedCornerStyles.BR | RoundedCornerStyles.TR | RoundedCornerStyles.BL;
                    UIButtonBarcode.ForeColor = item.Color;
                    var UITextboxBarcode = new UITextBox();
                    UITextboxBarcode.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 0, 0, 200, controlHeight);
                    UITextboxBarcode.RoundedCornerRadius = 7;
                    UITextboxBarcode.Height = controlHeight;
                    UITextboxBarcode.RoundedCornerStyles = RoundedCornerStyles.LR | RoundedCornerStyles.BR | RoundedCornerStyles.TR | RoundedCornerStyles.BL;
                    UITextboxBarcode.ForeColor = item.Color;
                    // Text box goes in column 0 (70%), the button in column 1 (30%), both in the
                    // single full-height row.
                    grid.Children.Add(UITextboxBarcode, 0, 0);
                    grid.Children.Add(UIButtonBarcode, 1, 0);
                    // The returned control is the grid, so Text and Font set below apply to the
                    // grid, not to the inner text box.
                    uIControl = grid;
                    break;
                default:
                    uIControl = new UILabel();
                    uIControl.ForeColor = item.Color;
                    break;
            }
            // Labels reuse the text box but are disabled so they display text without taking
            // input.
            if (item.VisualType == VisualType.Label)
            {
                uIControl.Enabled = false;
            }
            // FontSize comes straight from the item; the face is always Tahoma, regular style.
            uIControl.Font = new Font("Tahoma", item.FontSize, FontStyle.Regular);
            uIControl.Text = item.Text;
            uIControl.Location = new System.Drawing.Point(0, 0);
            uIControl.RoundedCornerRadius = 7;
            uIControl.RoundedCornerStyles = RoundedCornerStyles.LR | RoundedCornerStyles.BR | RoundedCornerStyles.TR | RoundedCornerStyles.BL;
            uIControl.HorizontalAlignment = HAlignment.Right;
            return uIControl;
        }

        /// <summary>
        /// With a "{0}" placeholder the mapped value is inserted into the text; otherwise the
        /// mapped value replaces the text entirely.
        /// </summary>
        public static string FormatData(this string text, VisualStateContext context, VisualMapping mapping)
        {
            // A null text throws here before any mapping is read.
            if (text.Contains("{0}"))
            {
                text = string.Format(text, mapping.GetDataFromMapping(context));
            }
            else
            {
                text = mapping.GetDataFromMapping(context);
            }
            return text;
        }
    }
}
