/*
 * Builds Resco UI controls from VisualItem descriptions and fills display text from mapped data.
 * GenerateUIControl picks a control type by VisualType and sizes it from a shared row height. It
 * then applies the same font, text, location, corner rounding and right alignment to whichever
 * control was built. FormatData takes a template string and either puts the mapped data into its
 * {0} placeholder or replaces the string with that data.
 */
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
    public static class VisualItemHelper
    {
        /// <summary>
        /// Base height for single-line controls; multiline text boxes multiply it by their line
        /// count, so 3 lines gives 126.
        /// </summary>
        private static int controlHeight = 42;
        public static UIControl GenerateUIControl(this VisualItem item)
        {
            UIControl control;
            switch (item.VisualType)
            {
                case VisualType.TextBox:
                // Labels are built as text boxes and then disabled after the switch, so they
                // appear as read-only text boxes.
                case VisualType.Label:
                    var textBox = new UITextBox();
                    // A Lines value of 0 or 1 gives a single-line box at the base height.
                    if (item.Lines > 1)
                    {
                        textBox.Multiline = true;
                        textBox.Height = controlHeight * item.Lines;
                    }
                    else
                    {
                        textBox.Height =  controlHeight;
                    }
                    textBox.ForeColor = item.Color;
                    control = textBox;
                    break;
                case VisualType.ComboBox:
                    var combo = new UIComboBox();
                    combo.Height = controlHeight;
                    combo.DropDownStyle = UIComboBoxStyle.DropDownList;
                    combo.ForeColor = item.Color;
                    control = combo;
                    break;
                // The check box is the only built control whose height is left at its default.
                case VisualType.CheckBox:
                    var checkBox = new UICheckBox();
                    checkBox.ForeColor = item.Color;
                    control = checkBox;
                    break;
                case VisualType.Button:
                    var button = new UIButton();
                    button.Height = controlHeight;
                    button.ForeColor = item.Color;
                    control = button;
                    break;
                case VisualType.CodeBookChoose:
                case VisualType.HeaderChoose:
                case VisualType.ItemChoose:
                    // Chooser items become a one-row grid, with a text box in the 70% column and a
                    // "..." button in the 30% column.
                    var grid = new UIGridPanel();
                    grid.Columns.Add(new GridLinePosition(70, GridLineValueType.Percent, true));
                    grid.Columns.Add(new GridLinePosition(30, GridLineValueType.Percent, true));
                    grid.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 28, 0, 28, 0, 250, controlHeight);
                    grid.Name = "uiGridPanel1";
                    grid.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
                    var chooseButton = new UIButton();
                    chooseButton.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 0, 0, 100, controlHeight);
                    chooseButton.Text = "...";
                    chooseButton.Height = controlHeight;
                    chooseButton.RoundedCornerRadius = 7;
                    chooseButton.RoundedCornerStyles = RoundedCornerStyles.LR | RoundedCornerStyles.BR | RoundedCornerStyles.TR | RoundedCornerStyles.BL;
                    chooseButton.ForeColor = item.Color;
                    var chooseTextBox = new UITextBox();
                    chooseTextBox.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 0, 0, 200, controlHeight);
                    chooseTextBox.RoundedCornerRadius = 7;
                    chooseTextBox.Height = controlHeight;
                    chooseTextBox.RoundedCornerStyles = RoundedCornerStyles.LR | RoundedCornerStyles.BR | RoundedCornerStyles.TR | RoundedCornerStyles.BL;
                    chooseTextBox.ForeColor = item.Color;
                    grid.Children.Add(chooseTextBox, 0, 0);
                    grid.Children.Add(chooseButton, 1, 0);
                    control = grid;
                    break;
                // Any VisualType not listed falls back to a plain label.
                default:
                    control = new UILabel();
                    control.ForeColor = item.Color;
                    break;
            }
            // This test runs after the switch because a Label has already been turned into a text
            // box there.
            if (item.VisualType == VisualType.Label)
            {
                control.Enabled = false;
            }
            // The settings from here on apply to every control type, including the grid, and
            // override any corner settings made above.
            control.Font = new Font("Tahoma", item.FontSize, FontStyle.Regular);
            control.Text = item.Text;
            control.Location = new System.Drawing.Point(0, 0);
            control.RoundedCornerRadius = 7;
            control.RoundedCornerStyles = RoundedCornerStyles.LR | RoundedCornerStyles.BR | RoundedCornerStyles.TR | RoundedCornerStyles.BL;
            control.HorizontalAlignment = HAlignment.Right;
            return control;
        }

        public static string FormatData(this string text, VisualStateContext context, VisualMapping mapping)
        {
            // With a placeholder, the mapped data is inserted into the template; for example,
            // "Qty: {0}" with data "5" gives "Qty: 5". Without one, the incoming text is discarded
            // and the mapped data is returned.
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
