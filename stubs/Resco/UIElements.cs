// Stand-in for Resco's UIElements: panels and controls laid out as elements. Here every element
// is a WinForms control: a stack panel lays its children out top to bottom, a grid panel in
// percentage columns and rows, and the controls wrap a WinForms text box, combo box, check box,
// button or label, so they show, take input and focus, and raise clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Resco.UIElements
{
    public enum HAlignment { Left, Center, Right, Stretch }

    public enum VAlignment { Top, Center, Bottom, Stretch }

    public enum GridLineValueType { Pixel, Percent, Auto }

    [Flags]
    public enum RoundedCornerStyles { None = 0, LR = 1, BR = 2, TR = 4, BL = 8, TL = 16 }

    public enum UIComboBoxStyle { DropDown, DropDownList }

    public enum AnimationEffect { None, SlideFromRight, SlideFromLeft }

    public struct Thickness
    {
        public Thickness(int horizontal, int vertical) : this()
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public int Horizontal { get; private set; }
        public int Vertical { get; private set; }
    }

    public class ElementLayout
    {
        public ElementLayout(HAlignment horizontal, VAlignment vertical, int left, int top, int right, int bottom, int width, int height)
        {
            Horizontal = horizontal;
            Vertical = vertical;
            Width = width;
            Height = height;
        }

        public HAlignment Horizontal { get; private set; }
        public VAlignment Vertical { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public class GridLinePosition
    {
        public GridLinePosition(float value, GridLineValueType type, bool resizable)
        {
            Value = value;
            Type = type;
        }

        public float Value { get; private set; }
        public GridLineValueType Type { get; private set; }
    }

    public class UIMouseEventArgs : EventArgs
    {
    }

    public delegate void UIMouseEventHandler(object sender, UIMouseEventArgs e);

    /// <summary>An element: a control that panels lay out.</summary>
    public class UIElement : ScrollableControl
    {
        ElementLayout layout;

        public new virtual bool Focused
        {
            get { return base.Focused; }
        }

        public new virtual bool Focus()
        {
            return base.Focus();
        }

        public ElementLayout Layout
        {
            get { return layout; }
            set
            {
                layout = value;
                if (value != null && value.Height > 0 && value.Vertical != VAlignment.Stretch)
                {
                    Height = value.Height;
                }
            }
        }

        public new Thickness Margin { get; set; }
        public HAlignment HorizontalAlignment { get; set; }
        public int RoundedCornerRadius { get; set; }
        public RoundedCornerStyles RoundedCornerStyles { get; set; }

        public bool IsFocusable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }
    }

    /// <summary>A control element; Text, focus and input go to the WinForms control it wraps.</summary>
    public class UIControl : UIElement
    {
        protected readonly Control Inner;

        public UIControl() : this(null) { }

        protected UIControl(Control inner)
        {
            Inner = inner;
            Height = 30;
            if (inner != null)
            {
                inner.Dock = DockStyle.Fill;
                Controls.Add(inner);
            }
        }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : base.Text; }
            set
            {
                if (Inner != null)
                    Inner.Text = value;
                else
                    base.Text = value;
            }
        }

        public override bool Focused
        {
            get { return Inner != null ? Inner.Focused : base.Focused; }
        }

        public override bool Focus()
        {
            return Inner != null ? Inner.Focus() : base.Focus();
        }
    }

    public class UITextBox : UIControl
    {
        public UITextBox() : base(new TextBox()) { }

        public bool Multiline
        {
            get { return ((TextBox)Inner).Multiline; }
            set { ((TextBox)Inner).Multiline = value; }
        }
    }

    public class UILabel : UIControl
    {
        public UILabel() : base(new Label()) { }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitText();
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; FitText(); }
        }

        void FitText()
        {
            int lines = (Text ?? string.Empty).Split('\n').Length;
            Height = lines * Font.Height + 6;
        }
    }

    public class UICheckBox : UIControl
    {
        public UICheckBox() : base(new CheckBox()) { }

        public bool Checked
        {
            get { return ((CheckBox)Inner).Checked; }
            set { ((CheckBox)Inner).Checked = value; }
        }
    }

    public class UIButton : UIControl
    {
        public UIButton() : base(new Button())
        {
            Inner.Click += (s, e) => PerformClick();
        }

        public new event UIMouseEventHandler Click;

        /// <summary>Raises Click as a tap on the button does.</summary>
        public void PerformClick()
        {
            if (Click != null)
                Click(this, new UIMouseEventArgs());
        }
    }

    public class UIComboBox : UIControl
    {
        public UIComboBox() : base(new ComboBox()) { }

        ComboBox Box { get { return (ComboBox)Inner; } }

        public UIComboBoxStyle DropDownStyle
        {
            get { return Box.DropDownStyle == ComboBoxStyle.DropDownList ? UIComboBoxStyle.DropDownList : UIComboBoxStyle.DropDown; }
            set { Box.DropDownStyle = value == UIComboBoxStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public object DataSource
        {
            get { return Box.DataSource; }
            set { Box.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return Box.DisplayMember; }
            set { Box.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return Box.ValueMember; }
            set { Box.ValueMember = value; }
        }

        public object SelectedValue
        {
            get { return Box.SelectedValue; }
            set { Box.SelectedValue = value; }
        }

        /// <summary>Selects the entry shown with this text.</summary>
        public override string Text
        {
            get { return Box.Text; }
            set
            {
                int index = Box.FindStringExact(value);
                if (index >= 0)
                    Box.SelectedIndex = index;
            }
        }

        public bool DroppedDown
        {
            get { return Box.DroppedDown; }
            set { Box.DroppedDown = value; }
        }
    }

    /// <summary>The elements of a panel, in the order they were added.</summary>
    public class UIElementCollection : IEnumerable<UIElement>
    {
        readonly Control owner;
        readonly List<UIElement> elements = new List<UIElement>();

        internal UIElementCollection(Control owner)
        {
            this.owner = owner;
        }

        internal Dictionary<UIElement, Point> Cells = new Dictionary<UIElement, Point>();

        public int Count { get { return elements.Count; } }

        public UIElement this[int index] { get { return elements[index]; } }

        public void Add(UIElement element)
        {
            elements.Add(element);
            owner.Controls.Add(element);
            owner.PerformLayout();
        }

        public void Add(UIElement element, int column, int row)
        {
            Cells[element] = new Point(column, row);
            Add(element);
        }

        public void Clear()
        {
            foreach (UIElement element in elements)
            {
                owner.Controls.Remove(element);
                element.Dispose();
            }
            elements.Clear();
            Cells.Clear();
        }

        public IEnumerator<UIElement> GetEnumerator() { return elements.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UIPanel : UIControl
    {
        public UIPanel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }
    }

    /// <summary>Lays its children out top to bottom, each the panel's width less its margin.</summary>
    public class UIStackPanel : UIPanel
    {
        public UIStackPanel()
        {
            AutoScroll = true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (Children == null)
                return;
            int top = AutoScrollPosition.Y;
            int width = ClientSize.Width;
            foreach (UIElement child in Children)
            {
                top += child.Margin.Vertical;
                child.SetBounds(child.Margin.Horizontal, top, width - 2 * child.Margin.Horizontal, child.Height);
                top += child.Height + child.Margin.Vertical + 4;
            }
            base.OnLayout(e);
        }
    }

    /// <summary>Lays its children out in cells of percentage columns and rows.</summary>
    public class UIGridPanel : UIPanel
    {
        public UIGridPanel()
        {
            Columns = new List<GridLinePosition>();
            Rows = new List<GridLinePosition>();
        }

        public List<GridLinePosition> Columns { get; private set; }
        public List<GridLinePosition> Rows { get; private set; }

        static int Start(List<GridLinePosition> lines, int index, int size)
        {
            return (int)(lines.Take(index).Sum(l => l.Value) * size / 100);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (Children == null)
                return;
            foreach (UIElement child in Children)
            {
                Point cell;
                Children.Cells.TryGetValue(child, out cell);
                int left = Start(Columns, cell.X, ClientSize.Width);
                int right = Columns.Count > cell.X ? Start(Columns, cell.X + 1, ClientSize.Width) : ClientSize.Width;
                int top = Start(Rows, cell.Y, ClientSize.Height);
                int bottom = Rows.Count > cell.Y ? Start(Rows, cell.Y + 1, ClientSize.Height) : ClientSize.Height;
                child.SetBounds(left, top, right - left, bottom - top);
            }
            base.OnLayout(e);
        }
    }

    /// <summary>Shows one panel in place of another.</summary>
    public static class UIAnimation
    {
        public static void Exchange(UIElement from, UIElement to, AnimationEffect effect)
        {
            from.Visible = false;
            to.Visible = true;
            to.BringToFront();
            to.PerformLayout();
        }

        public static void Exchange(UIElement from, UIElement to, AnimationEffect effect, Effects.LinearFunc function, uint duration)
        {
            Exchange(from, to, effect);
        }
    }
}

namespace Resco.UIElements.Effects
{
    public class LinearFunc
    {
        public LinearFunc(float start, float end)
        {
        }
    }
}

namespace Resco.UIElements.Controls
{
    /// <summary>The WinForms control that hosts elements, each filling it.</summary>
    public class UIElementPanelControl : Control
    {
        public UIElementPanelControl()
        {
            // the focus goes on to the elements it hosts
            SetStyle(ControlStyles.Selectable, false);
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }

        public void SuspendElementLayout()
        {
            SuspendLayout();
        }

        public void ResumeElementLayout(bool performLayout)
        {
            ResumeLayout(performLayout);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (Children == null)
                return;
            foreach (UIElement child in Children)
            {
                child.SetBounds(0, 0, ClientSize.Width, ClientSize.Height);
            }
            base.OnLayout(e);
        }
    }
}
