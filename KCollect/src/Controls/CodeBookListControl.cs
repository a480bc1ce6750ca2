/*
 * Shows a searchable list of code book entries of one mapping type and hands the chosen entry back
 * to the screen that opened it. The constructor loads the list's row template and form style. The
 * navigation framework then calls InitControl with an ItemContext, which fills the list.
 * ButtonPressed either pops back with no result or copies the selected row into the context's
 * CodeBookItem and pops with that context. A click on a row only sets a flag, and the next repaint
 * of the list turns it into the same Next action.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;
using KCollect.Entities;
using JalmeTro.MobileForms;
using ILogger = log4net.ILog;
using KCollect.Context;
using KCollect.DataAccess;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileForms.RescoUtils;
using JalmeTro.MobileLibrary;
using JalmeTro.MobileLibrary.Configuration;
using Resco.Controls.AdvancedList;

namespace KCollect.Controls
{
    public class CodeBookListControl : UserControl, INavigationForm, ILocalizable, IScanControl, IFormStyleControl
    {
        private static ILogger logger = Logging.GetLogger(typeof(CodeBookListControl));

        private System.ComponentModel.IContainer components = null;
        private Panel topPanel;

        private AdvancedList findList;
        private FocusTextBox findTextBox;

        private IRepository dataProvider;
        private ItemContext context;

        /// <summary>
        /// Key under which Register adds this type to ControlFactory and which PageName returns, so
        /// navigation can reach this screen by this string.
        /// </summary>
        private static string pageName = "codeBookListControl";
        private static string pageCaption = "Položky";

        #region protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.topPanel = new Panel();
            findTextBox = new FocusTextBox();
            findList = new AdvancedList();

            this.topPanel.SuspendLayout();
            this.SuspendLayout();

            this.topPanel.BackColor = System.Drawing.Color.PowderBlue;
            this.topPanel.Controls.Add(findTextBox);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(320, 38);
            // 
            // findTextBox
            // 
            this.findTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.findTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.findTextBox.Location = new System.Drawing.Point(4, 6);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(313, 26);
            this.findTextBox.TabIndex = 0;
            this.findTextBox.KeyDown += new KeyEventHandler(findTextBox_KeyDown);
            // 
            // findList
            // 
            findList.DataRows.Clear();
            findList.Dock = DockStyle.Fill;
            findList.Location = new System.Drawing.Point(0, 38);
            findList.Name = "findList";
            findList.Size = new System.Drawing.Size(320, 282);
            findList.TabIndex = 1;
            findList.Paint += new PaintEventHandler(findList_Paint);
            findList.Click += new System.EventHandler(findList_Click);
            findList.KeyDown += new KeyEventHandler(findList_KeyDown);
            // 
            // CodeBookListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(findList);
            this.Controls.Add(this.topPanel);
            this.Name = "CodeBookListControl";
            this.Size = new System.Drawing.Size(320, 320);

            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public CodeBookListControl()
        {
            InitializeComponent();
            try
            {
                // The list's row layout comes from an XML template under the application folder.
                // If the template or the FormStyles configuration fails to load, the error is
                // logged and the control is still created; ControlStyle stays null when the
                // failure comes before the style lookup.
                string path = Path.Combine(Configuration.AppPath, "XML/codebookList.xml");
                findList.LoadXml(path);

                var formStyles = XmlLoader.LoadConfiguration<FormStyles>("FormStyles");

                ControlStyle = formStyles.GetFormStyleByName("SimpleStyle");
            }
            catch (Exception ex)
            {
                logger.Fatal("Nepodařilo se načíst template", ex);
            }
        }

        #region INavigationForm Members

        public static bool Register()
        {
            return ControlFactory.Register(pageName, typeof(CodeBookListControl));
        }

        public string PageName
        {
            get { return pageName; }
        }

        /// <summary>
        /// Only an ItemContext loads data: the rows are cleared, a new repository is taken from
        /// ProviderFactory, and every code book item of the context's mapping type is bound to the
        /// list. Any other context leaves the list and the stored context unchanged, and the method
        /// returns true either way.
        /// </summary>
        public bool InitControl(JalmeTro.MobileForms.Common.Context context)
        {
            if (context is ItemContext)
            {
                findList.DataRows.Clear();
                dataProvider = ProviderFactory.GetProvider();
                this.context = context as ItemContext;

                findList.DataConnector = new IEnumerableDataConnector<CodeBook>(dataProvider.GetAllCodeBookItems(((ItemContext)context).Mapping.Type,"Text1"));
                findList.LoadData();
            }
            return true;
        }

        public void ClearControl() { }

        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {
                case ControlButton.Back:
                    NavigationManager.PopControl();
                    return;
                // Next does nothing without a selected row. Otherwise the row's columns are copied
                // into a new CodeBook: null text columns become empty strings, Type is taken from
                // the context's mapping rather than from the row, and the numeric and date columns
                // are cast directly.
                case ControlButton.Next:
                    if (findList.SelectedRow != null)
                    {
                        context.CodeBookItem = new CodeBook
                        {
                            Id = (int)findList.SelectedRow["Id"],
                            Text1 = (string)findList.SelectedRow["Text1"] ?? "",
                            Text2 = (string)findList.SelectedRow["Text2"] ?? "",
                            Text3 = (string)findList.SelectedRow["Text3"] ?? "",
                            Text4 = (string)findList.SelectedRow["Text4"] ?? "",
                            Type = context.Mapping.Type,
                            DateTime1 = (DateTime?)findList.SelectedRow["DateTime1"],
                            DateTime2 = (DateTime?)findList.SelectedRow["DateTime2"],
                            Decimal1 = (decimal)findList.SelectedRow["Decimal1"],
                            Decimal2 = (decimal)findList.SelectedRow["Decimal2"],
                            Int1 = (int)findList.SelectedRow["Int1"],
                            Int2 = (int)findList.SelectedRow["Int2"],
                            Int3 = (int)findList.SelectedRow["Int3"],
                            Int4 = (int)findList.SelectedRow["Int4"]
                        };

                        // The context, now carrying CodeBookItem, is handed back to the screen
                        // below on the navigation stack.
                        NavigationManager.PopControl(context);
                    }
                    break;
            }
        }

        public string PageCaption
        {
            get { return JalmeTro.MobileLibrary.Localization.Localization.Text("Číselník"); }
        }

        public void SetLabels()
        {
        }
        #endregion

        #region IScanControl Members

        public ScanStatus ScanEvent(BarcodeScannerEventArgs data)
        {
            // A scanned code only fills the search box; the list is not filtered here.
            findTextBox.Text =  data.Data.Value;
            return ScanStatus.enabled;
        }

        public event ScanStatusHandler ScanStatusEvent;
        public ScanStatus InitStatus
        {
            get { return ScanStatus.enabled; }
        }
       

        #endregion

        private void findTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                findList.Focus();
        }

        private void findList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up on the first row moves focus back to the search box, so the keypad alone can move
            // between the box and the list.
            if (findList.ActiveRowIndex == 0 && e.KeyData == Keys.Up)
                findTextBox.Focus();
        }

        #region IFormStyleControl Members

        public FormStyle ControlStyle { get; private set; }

        #endregion
        private bool rowClicked;
        /// <summary>
        /// The click handler only sets rowClicked; the Next action runs on the list's next repaint,
        /// which also clears the flag. So one click yields one selection, taken from whichever row
        /// is selected when that paint happens.
        /// </summary>
        private void findList_Paint(object sender, PaintEventArgs e)
        {
            if (rowClicked)
            {
                rowClicked = false;
                ButtonPressed(ControlButton.Next);
            }
        }

        private void findList_Click(object sender, System.EventArgs e)
        {
            rowClicked = true;
        }

    }
}
