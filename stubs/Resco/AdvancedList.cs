// Stand-in for Resco's AdvancedList: a WinForms list control that draws its rows from row
// templates (set in code or loaded from a row-template XML file) and from data given either as a
// DataSource (each row bound to one object) or through an IDataConnector. Rows are selected by
// tap or by the arrow keys; the selected row is drawn with the SelectedTemplateIndex template.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Resco.Controls.AdvancedList
{
    public class CellSource
    {
        public string ColumnName { get; set; }
    }

    public class TextCell
    {
        public TextCell()
        {
            CellSource = new CellSource();
            TextFont = new Font("Arial", 10F);
            ForeColor = Color.Black;
        }

        public CellSource CellSource { get; private set; }
        public string DesignName { get; set; }
        public Point Location { get; set; }
        /// <summary>A width of -1 reaches the right edge of the row.</summary>
        public Size Size { get; set; }
        public Font TextFont { get; set; }
        public Color ForeColor { get; set; }
    }

    public class RowTemplate
    {
        public RowTemplate()
        {
            CellTemplates = new List<TextCell>();
            Height = 30;
            BackColor = Color.White;
        }

        public List<TextCell> CellTemplates { get; private set; }
        public int Height { get; set; }
        public string Name { get; set; }
        public Color BackColor { get; set; }
    }

    /// <summary>The column names that a data connector hands its values in.</summary>
    public class Mapping
    {
        public Mapping(IEnumerable<string> names)
        {
            Names = names.ToList();
        }

        public List<string> Names { get; private set; }
    }

    /// <summary>Maps the public properties of a type, in declaration order.</summary>
    public class PropertyMapping : Mapping
    {
        public PropertyMapping(Type type)
            : base(type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => p.Name))
        {
        }
    }

    public interface IDataConnector
    {
        bool Open();
        void Close();
        bool IsOpen { get; }
        bool MoveNext();
        IList Current { get; }
        Mapping Mapping { get; }
    }

    public class Row
    {
        readonly Dictionary<string, object> values;

        internal Row(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public int Index { get; internal set; }

        /// <summary>The value of a column by name, case-insensitive; null for an unknown column.</summary>
        public virtual object this[string column]
        {
            get
            {
                object value;
                return values != null && values.TryGetValue(column, out value) ? value : null;
            }
        }
    }

    public class BoundRow : Row
    {
        internal BoundRow(object data) : base(null)
        {
            Data = data;
        }

        public object Data { get; private set; }

        public override object this[string column]
        {
            get
            {
                if (Data == null)
                {
                    return null;
                }
                PropertyInfo property = Data.GetType().GetProperty(column,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                return property == null ? null : property.GetValue(Data, null);
            }
        }
    }

    public class AdvancedList : Control
    {
        object dataSource;
        int selectedIndex = -1;
        int topIndex;

        public AdvancedList()
        {
            Templates = new List<RowTemplate>();
            DataRows = new List<Row>();
            SelectedTemplateIndex = 1;
            BackColor = Color.White;
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public List<RowTemplate> Templates { get; private set; }
        public List<Row> DataRows { get; private set; }
        public int SelectedTemplateIndex { get; set; }
        public bool KeyNavigation { get; set; }
        public bool FocusOnClick { get; set; }
        public IDataConnector DataConnector { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DataRows.Clear();
                IEnumerable items = value as IEnumerable;
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        DataRows.Add(new BoundRow(item) { Index = DataRows.Count });
                    }
                }
                ResetSelection();
            }
        }

        /// <summary>Reads every row that the DataConnector gives.</summary>
        public void LoadData()
        {
            DataRows.Clear();
            if (DataConnector != null)
            {
                DataConnector.Open();
                while (DataConnector.MoveNext())
                {
                    IList current = DataConnector.Current;
                    var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < DataConnector.Mapping.Names.Count; i++)
                    {
                        values[DataConnector.Mapping.Names[i]] = current[i];
                    }
                    DataRows.Add(new Row(values) { Index = DataRows.Count });
                }
                DataConnector.Close();
            }
            ResetSelection();
        }

        /// <summary>
        /// Loads the row templates from a file such as
        /// &lt;AdvancedList&gt;&lt;RowTemplate Name="Normal" Height="40" BackColor="White"&gt;
        /// &lt;TextCell Column="Name" X="0" Y="0" Width="-1" Height="20" FontSize="12" Bold="true"/&gt;
        /// &lt;/RowTemplate&gt;&lt;/AdvancedList&gt;; the first template draws rows, the one at
        /// SelectedTemplateIndex the selected row.
        /// </summary>
        public void LoadXml(string path)
        {
            XDocument document = XDocument.Load(path);
            Templates.Clear();
            foreach (XElement element in document.Root.Elements("RowTemplate"))
            {
                RowTemplate template = new RowTemplate
                {
                    Name = (string)element.Attribute("Name"),
                    Height = (int?)element.Attribute("Height") ?? 30,
                    BackColor = Color.FromName((string)element.Attribute("BackColor") ?? "White")
                };
                foreach (XElement cell in element.Elements("TextCell"))
                {
                    TextCell textCell = new TextCell
                    {
                        Location = new Point((int?)cell.Attribute("X") ?? 0, (int?)cell.Attribute("Y") ?? 0),
                        Size = new Size((int?)cell.Attribute("Width") ?? -1, (int?)cell.Attribute("Height") ?? 20),
                        TextFont = new Font("Arial", float.Parse((string)cell.Attribute("FontSize") ?? "10", CultureInfo.InvariantCulture),
                            (bool?)cell.Attribute("Bold") == true ? FontStyle.Bold : FontStyle.Regular),
                        ForeColor = Color.FromName((string)cell.Attribute("ForeColor") ?? "Black")
                    };
                    textCell.CellSource.ColumnName = (string)cell.Attribute("Column");
                    template.CellTemplates.Add(textCell);
                }
                Templates.Add(template);
            }
            Invalidate();
        }

        public Row SelectedRow
        {
            get { return selectedIndex >= 0 && selectedIndex < DataRows.Count ? DataRows[selectedIndex] : null; }
            set { Select(value == null ? -1 : DataRows.IndexOf(value)); }
        }

        public int ActiveRowIndex
        {
            get { return selectedIndex; }
            set { Select(value); }
        }

        void ResetSelection()
        {
            topIndex = 0;
            Select(DataRows.Count > 0 ? 0 : -1);
        }

        void Select(int index)
        {
            selectedIndex = index;
            // a BindingSource follows the selected row, as its current item
            BindingSource binding = dataSource as BindingSource;
            if (binding != null && index >= 0 && index < binding.Count)
            {
                binding.Position = index;
            }
            if (index >= 0)
            {
                if (index < topIndex)
                {
                    topIndex = index;
                }
                while (topIndex < index && RowTop(index) + RowHeight(index) > ClientSize.Height)
                {
                    topIndex++;
                }
            }
            Invalidate();
        }

        RowTemplate TemplateFor(int index)
        {
            if (Templates.Count == 0)
            {
                return null;
            }
            if (index == selectedIndex && SelectedTemplateIndex >= 0 && SelectedTemplateIndex < Templates.Count)
            {
                return Templates[SelectedTemplateIndex];
            }
            return Templates[0];
        }

        int RowHeight(int index)
        {
            RowTemplate template = TemplateFor(index);
            return template == null ? 20 : template.Height;
        }

        int RowTop(int index)
        {
            int top = 0;
            for (int i = topIndex; i < index; i++)
            {
                top += RowHeight(i);
            }
            return top;
        }

        int RowAt(int y)
        {
            int top = 0;
            for (int i = topIndex; i < DataRows.Count; i++)
            {
                top += RowHeight(i);
                if (y < top)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int top = 0;
            for (int i = topIndex; i < DataRows.Count && top < ClientSize.Height; i++)
            {
                RowTemplate template = TemplateFor(i);
                int height = RowHeight(i);
                Color back = template != null ? template.BackColor : Color.White;
                if (i == selectedIndex && (template == null || Templates.IndexOf(template) == 0))
                {
                    back = Color.Orange;
                }
                using (Brush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, 0, top, ClientSize.Width, height);
                }
                if (template == null)
                {
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(DataRows[i] is BoundRow ? ((BoundRow)DataRows[i]).Data : null), Font,
                        new Rectangle(0, top, ClientSize.Width, height), ForeColor, TextFormatFlags.Left);
                }
                else
                {
                    foreach (TextCell cell in template.CellTemplates)
                    {
                        int width = cell.Size.Width < 0 ? ClientSize.Width - cell.Location.X : cell.Size.Width;
                        string text = Convert.ToString(DataRows[i][cell.CellSource.ColumnName ?? string.Empty]);
                        TextRenderer.DrawText(e.Graphics, text, cell.TextFont,
                            new Rectangle(cell.Location.X, top + cell.Location.Y, width, cell.Size.Height), cell.ForeColor,
                            TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    }
                }
                e.Graphics.DrawLine(Pens.LightGray, 0, top + height - 1, ClientSize.Width, top + height - 1);
                top += height;
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (FocusOnClick)
            {
                Focus();
            }
            int index = RowAt(e.Y);
            if (index >= 0)
            {
                Select(index);
            }
            base.OnMouseDown(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && selectedIndex < DataRows.Count - 1)
            {
                Select(selectedIndex + 1);
            }
            else if (e.KeyCode == Keys.Up && selectedIndex > 0)
            {
                Select(selectedIndex - 1);
            }
            base.OnKeyDown(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
