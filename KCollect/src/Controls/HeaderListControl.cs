/*
 * Lists saved headers, filtered by header type and optionally by a searched Text1 value, and works
 * in one of two modes chosen in InitControl. With an ItemContext it is a picker: the type combo
 * holds only that context's type, and Next copies the selected row into the context and pops back
 * with it. With any other context it is a browser: the combo lists all header types, Action1
 * deletes the selected header together with its items, and Next opens the item list for that
 * header. Every reload clears the rows and binds a new data connector built from the combo text
 * and, for searches, the search box.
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
    public class HeaderListControl : UserControl, INavigationForm, ILocalizable, IScanControl, IFormStyleControl
    {
        private static ILogger logger = Logging.GetLogger(typeof(HeaderListControl));

        private System.ComponentModel.IContainer components = null;
        private Panel topPanel;

        private AdvancedList findList;
        private FocusTextBox findTextBox;
        /// <summary>
        /// Its Text is the header type used by every query in this control.
        /// </summary>
        private ComboBox findComboBox;

        private static string pageName = "headerListControl";
        private static string pageCaption = "Hlavičky";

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
            findComboBox = new ComboBox();
            findTextBox = new FocusTextBox();
            findList = new AdvancedList();

            this.topPanel.SuspendLayout();
            this.SuspendLayout();

            this.topPanel.BackColor = System.Drawing.Color.PowderBlue;
            this.topPanel.Controls.Add(findComboBox);
            this.topPanel.Controls.Add(findTextBox);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(320, 38);
            // 
            // findComboBox
            // 
            this.findComboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.findComboBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.findComboBox.Location = new System.Drawing.Point(212, 6);
            this.findComboBox.Name = "findComboBox";
            this.findComboBox.Size = new System.Drawing.Size(100, 26);
            this.findComboBox.TabIndex = 1;
            this.findComboBox.SelectedValueChanged += new System.EventHandler(this.findComboBox_SelectedValueChanged);
            this.findComboBox.KeyDown += new KeyEventHandler(findComboBox_KeyDown);
            // 
            // findTextBox
            // 
            this.findTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.findTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.findTextBox.Location = new System.Drawing.Point(4, 6);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(202, 26);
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
            findList.DoubleClick += new System.EventHandler(findList_Click);
            findList.KeyDown += new KeyEventHandler(findList_KeyDown);


            // 
            // HeaderListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(findList);
            this.Controls.Add(this.topPanel);
            this.Name = "HeaderListControl";
            this.Size = new System.Drawing.Size(320, 320);

            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The repository is taken once, when the control is created, and is reused for all loads
        /// and deletes.
        /// </summary>
        private IRepository dataProvider = ProviderFactory.GetProvider();
        private IEnumerableDataConnector<Header> connector;

        /// <summary>
        /// Set by InitControl in pick mode and cleared on Back and after a header is returned. Next
        /// tests it to choose between returning a header and opening the item list.
        /// </summary>
        private ItemContext context;
        public HeaderListControl()
        {
            InitializeComponent();
            try
            {
                // Row layout template for the list; a load failure is logged and the control is
                // still created.
                string path = Path.Combine(Configuration.AppPath, "XML/headerList.xml");
                findList.LoadXml(path);
            }
            catch (Exception ex)
            {
                logger.Fatal("Nepodařilo se načíst template", ex);
            }
        }

        #region INavigationForm Members

        public static bool Register()
        {
            return ControlFactory.Register(pageName, typeof(HeaderListControl));
        }

        public string PageName
        {
            get { return pageName; }
        }

        /// <summary>
        /// Each init chooses the mode from the context type and reloads the form style for it:
        /// SimpleStyle for an ItemContext, DeleteStyle otherwise.
        /// </summary>
        public bool InitControl(JalmeTro.MobileForms.Common.Context context)
        {
            if (context is ItemContext)
            {
                ControlStyle = JalmeTro.MobileForms.Managers.XmlLoader.LoadConfiguration<JalmeTro.MobileForms.Common.FormStyles>("FormStyles").GetFormStyleByName("SimpleStyle");
                this.context = context as ItemContext;
                // DataSource is cleared before Items is edited, because a combo bound to a data
                // source does not accept direct changes to Items. The single entry is the
                // context's type, so the picker shows only headers of that type.
                findComboBox.DataSource = null;
                findComboBox.Items.Clear();
                findComboBox.Items.Add(this.context.Type);
                findComboBox.SelectedIndex = 0;
            }
            else
            {
                ControlStyle = JalmeTro.MobileForms.Managers.XmlLoader.LoadConfiguration<JalmeTro.MobileForms.Common.FormStyles>("FormStyles").GetFormStyleByName("DeleteStyle");
                context = null;
                findComboBox.DataSource = dataProvider.GetHeaderTypes();
                if (findComboBox.Items.Count > 0)
                {
                    findComboBox.SelectedIndex = 0;
                }
            }

            // The list is loaded after the combo is set, because the query takes the header type
            // from the combo text. Selecting index 0 may already have reloaded the list through
            // SelectedValueChanged; this load makes sure the rows match the final combo text.
            findList.DataRows.Clear();
            findList.DataConnector = new IEnumerableDataConnector<Header>(dataProvider.GetAllHeaders(findComboBox.Text));
            findList.LoadData();
            return true;
        }

        public void ClearControl() { }

        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {
                // Back returns without a result and clears the picker context.
                case ControlButton.Back:
                    NavigationManager.PopControl();
                    context = null;
                    return;
                // Action1 deletes only after the user confirms. The header and its items are
                // removed by id, and the list is reloaded for the current combo type. If the
                // delete or the reload fails, a message is shown and the error is logged; the list
                // keeps its earlier rows unless the failure came after they were cleared.
                case ControlButton.Action1:
                    if (findList.SelectedRow != null &&
                        MessageBoxWrapper.ShowYesCancel("Smazat vybranou hlavičku včetně položek?", true, new string[] { "Ano", "Ne" }))
                        {
                            try
                            {
                                dataProvider.DeleteHeaderWithItems((int)findList.SelectedRow["Id"]);
                                findList.DataRows.Clear();
                                findList.DataConnector =
                                    new IEnumerableDataConnector<Header>(dataProvider.GetAllHeaders(findComboBox.Text));
                                findList.LoadData();
                            }
                            catch (Exception ex)
                            {
                                MessageBoxWrapper.Show("Nepodařilo se smazat vybraný řádek.");
                                logger.Error("Nepodařilo se smazat vybraný řádek." + ex);
                            }
                        }  
                    break;
                case ControlButton.Next:
                    // In browse mode Next acts only while the list itself has focus and a row is
                    // selected, so Next pressed in the search box or the combo does nothing. It
                    // opens the item list for the row's id and type.
                    if (context == null)
                    {
                        if (findList.Focused)
                        {
                            if (findList.SelectedRow != null)
                            {
                                NavigationManager.PushControl("itemListControl",new ItemShowContext {IdHeader = (int)findList.SelectedRow["Id"], Type = (string)findList.SelectedRow["Type"]});
                            }
                        }
                    }
                    else
                    {
                        // In pick mode, the context's IdHeader and Type and a full Header copied
                        // from the row are all set before popping, so the caller gets both the
                        // keys and the header values.
                        if (findList.SelectedRow != null)
                        {
                            context.IdHeader = (int) findList.SelectedRow["Id"];
                            context.Type = (string) findList.SelectedRow["Type"];

                            context.Header = new Header
                                                 {
                                                     Id = (int) findList.SelectedRow["Id"],
                                                     DateCreated = (DateTime)findList.SelectedRow["DateCreated"],
                                                     DateTime1 = (DateTime?) findList.SelectedRow["DateTime1"],
                                                     DateTime2 = (DateTime?) findList.SelectedRow["DateTime2"],
                                                     Decimal1 = (decimal) findList.SelectedRow["Decimal1"],
                                                     Int1 = (int) findList.SelectedRow["Int1"],
                                                     Text1 = (string) findList.SelectedRow["Text1"],
                                                     Text2 = (string) findList.SelectedRow["Text2"],
                                                     Text3 = (string) findList.SelectedRow["Text3"],
                                                     Text4 = (string) findList.SelectedRow["Text4"],
                                                     Text5 = (string) findList.SelectedRow["Text5"],
                                                     Text6 = (string) findList.SelectedRow["Text6"],
                                                     Type = (string) findList.SelectedRow["Type"],
                                                     UserId = (int) findList.SelectedRow["UserId"],
                                                 };

                            NavigationManager.PopControl(context);
                            // Only a header handed back ends the pick; without a selected row the
                            // screen stays in pick mode.
                            context = null;
                        }
                    }
                    break;
            }
        }

        public string PageCaption
        {
            get { return JalmeTro.MobileLibrary.Localization.Localization.Text(pageCaption); }
        }

        public void SetLabels()
        {
        }
        #endregion

        #region IScanControl Members

        /// <summary>
        /// A scanned code is put in the search box and searched at once, the same as pressing Enter
        /// there.
        /// </summary>
        public ScanStatus ScanEvent(BarcodeScannerEventArgs data)
        {
            findTextBox.Text = data.Data.Value;
            RefreshItems();
            return ScanStatus.enabled;
        }

        public event ScanStatusHandler ScanStatusEvent;
        public ScanStatus InitStatus
        {
            get { return ScanStatus.enabled; }
        }


        #endregion

        private bool rowClicked;
        /// <summary>
        /// The double-click handler only sets rowClicked; the next repaint of the list clears it
        /// and runs Next. In browse mode, Next still needs the list to have focus.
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

        /// <summary>
        /// Keypad navigation: Down moves to the list, Right to the type combo, and Enter runs the
        /// search.
        /// </summary>
        private void findTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                findList.Focus();

            if (e.KeyData == Keys.Right)
                findComboBox.Focus();

            if (e.KeyData == Keys.Enter)
            {
                RefreshItems();
            }
        }

        /// <summary>
        /// A non-empty search box filters the current type by its Text1 column using that text; an
        /// empty box shows all headers of the type. For example, type "A" with box "123" calls
        /// FindHeaderByProperty("A", "Text1", "123"), while an empty box calls GetAllHeaders("A").
        /// </summary>
        private void RefreshItems()
        {
            if (!string.IsNullOrEmpty(findTextBox.Text))
            {
                findList.DataRows.Clear();
                findList.DataConnector = new IEnumerableDataConnector<Header>(dataProvider.FindHeaderByProperty(findComboBox.Text, "Text1", findTextBox.Text));
                findList.LoadData();


            }
            else
            {
                findList.DataRows.Clear();
                findList.DataConnector = new IEnumerableDataConnector<Header>(dataProvider.GetAllHeaders(findComboBox.Text));
                findList.LoadData();
            }
        }

        private void findList_KeyDown(object sender, KeyEventArgs e)
        {
            // Up on the first row returns focus to the search box.
            if (findList.ActiveRowIndex == 0 && e.KeyData == Keys.Up)
                findTextBox.Focus();
            
        }

        /// <summary>
        /// From the combo, Down moves to the list and Left moves back to the search box, mirroring
        /// the box's Right key.
        /// </summary>
        private void findComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                findList.Focus();

            if (e.KeyData == Keys.Left)
                findTextBox.Focus();
        }

        #region IFormStyleControl Members

        public FormStyle ControlStyle { get; private set; }

        #endregion

        /// <summary>
        /// Changing the type reloads every header of that type; any search text is ignored until
        /// Enter is pressed or a code is scanned.
        /// </summary>
        private void findComboBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
                findList.DataRows.Clear();
                findList.DataConnector = new IEnumerableDataConnector<Header>(dataProvider.GetAllHeaders(findComboBox.Text));
                findList.LoadData();
        }
    }
}
