/*
 * Shows the items of one header in a list that can be narrowed by typed or scanned text, and lets
 * the user delete an item or pick one and hand it back to the previous screen. The constructor
 * loads the list layout from an XML template. InitControl must run before the buttons or the
 * filtering do anything, because it creates the data provider and the binding from the ItemContext
 * it receives. Pressing Enter in the search box and scanning both put the same exact-match filter
 * on Text1. ButtonPressed deletes the selected row, or returns the binding's current item inside
 * the shared context. An ItemShowContext gets the delete style, and in that context Next does
 * nothing.
 */
namespace KCollect.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    using JalmeTro.MobileForms;
    using JalmeTro.MobileForms.Common;
    using JalmeTro.MobileForms.Factories;
    using JalmeTro.MobileForms.Interfaces;
    using JalmeTro.MobileForms.Managers;
    using JalmeTro.MobileLibrary;
    using JalmeTro.MobileLibrary.Configuration;

    using log4net;
    using KCollect.DataAccess;
    using KCollect.Entities;
    using KCollect.Context;
    using JalmeTro.MobileForms.Controls;
    using JalmeTro.MobileLibrary.Localization;

    /// <summary>
    /// Control pro zobrazeni polozek hlavicky
    /// </summary>
    public class ItemListControl : UserControl, INavigationForm, ILocalizable, IScanControl, IFormStyleControl
    {
        private static ILog logger = JalmeTro.MobileForms.Managers.Logging.GetLogger(typeof(ItemListControl));
        private static string pageName = "itemListControl";
        private static string pageCaption = "Položky";
        private IContainer components;
        private Panel topPanel;
        private Resco.Controls.AdvancedList.AdvancedList findList;
        private FocusTextBox findTextBox;
        /// <summary>
        /// dataProvider, binding and context are set only by InitControl with an ItemContext. Until
        /// then they are null, and ButtonPressed dereferences them for Action1 and Next.
        /// </summary>
        private IRepository dataProvider;
        private BindingSource binding;
        private ItemContext context;

        /// <summary>
        /// Styl formulare
        /// </summary>
        public FormStyle ControlStyle
        {
            get;
            private set;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ItemListControl()
        {
            // InitializeComponent creates findList, so it must run before LoadXml. If the template
            // fails to load, the error is logged and the control is still built.
            InitializeComponent();
            try { 
            // The template path is relative to Configuration.AppPath, e.g. AppPath plus
            // "XML/itemList.xml".
            string template = Path.Combine(Configuration.AppPath,"XML/itemList.xml");
            findList.LoadXml(template);
            }catch(Exception ex)
            { logger.Fatal("Nepodařilo se načíst template",ex); }

        }

        /// <summary>
        /// Registrace control do ControlFactory
        /// </summary>
        /// <returns>True, pokud se podarilo provest registraci</returns>
        public static bool Register()
        {
            return ControlFactory.Register(pageName, typeof(ItemListControl));
        }

        /// <summary>
        /// Nazev formulare
        /// </summary>
        public string PageName
        {
            get { return pageName; }
        }

        /// <summary>
        /// Pageload metoda
        /// </summary>
        /// <returns>vrati true pokud je uspesna</returns>
        public bool InitControl(Context context)
        {
            // ItemShowContext derives from ItemContext, so it has to be tested first. With the two
            // tests swapped, the "is ItemContext" branch would also catch ItemShowContext and
            // DeleteStyle would never be chosen.
            if (context is ItemShowContext)
            {
                this.ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("DeleteStyle");
            }
            else if (context is ItemContext)
            {
                this.ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("SimpleStyle");
            }


            // For any other Context type, ControlStyle, the provider and the binding stay unset,
            // yet the method still returns true.
            if (context is ItemContext)
            {
                this.context = context as ItemContext;
                this.dataProvider = ProviderFactory.GetProvider();
                this.binding = new BindingSource();
                // Asks the provider for items of the given Type whose "HeaderId" equals IdHeader
                // as text; for example, IdHeader 42 is sent as "42". The result is wrapped in a
                // BindingListView, and the binding's Filter string in ScanEvent and the Enter
                // handler works on that view.
                this.binding.DataSource = new BindingListView<KCollect.Entities.Item>(dataProvider.FindItemByProperty((context as ItemContext).Type, "HeaderId", (context as ItemContext).IdHeader.ToString()));
                this.findList.DataSource = this.binding;
            }
            return true;
        }

        /// <summary>
        /// Udalost pri odchodu z formulare
        /// </summary>
        public void ClearControl()
        {
        }

        /// <summary>
        /// Obsluha stisknutych tlacitek
        /// </summary>
        /// <param name="button">Stistknute tlacitko</param>
        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {
                // Back leaves without passing a context, so the previous screen gets no item.
                case ControlButton.Back:
                    {
                        NavigationManager.PopControl();
                        break;
                    }
                case ControlButton.Action1:
                    {
                        // Deletion needs a selected row and a "Yes" answer; otherwise nothing
                        // happens.
                        if (findList.SelectedRow != null)
                        {
                            if (MessageBoxWrapper.ShowYesCancel("Smazat vybranou položku?", true, new string[]{ "Ano", "Ne" }))
                            {
                                try
                                {
                                    // The selected row is cast to a bound row, and its Data to an
                                    // Item; only that Item's Id is passed to DeleteItem.
                                    dataProvider.DeleteItem(((Item)((Resco.Controls.AdvancedList.BoundRow)findList.SelectedRow).Data).Id);
                                    // After a deletion, the items for the header are queried again
                                    // and bound as a new view, so the removed row disappears from
                                    // the list.
                                    this.binding.DataSource = new BindingListView<KCollect.Entities.Item>(dataProvider.FindItemByProperty(context.Type, "HeaderId", context.IdHeader.ToString()));
                                    this.findList.DataSource = this.binding;
                                }
                                catch (Exception ex)
                                {
                                    // If the deletion or the reload fails, the user sees a message
                                    // and the error is logged.
                                    MessageBoxWrapper.Show("Nepodařilo se smazat vybraný řádek.");
                                    logger.Error("Nepodařilo se smazat vybraný řádek."+ex);
                                }
                            }
                        }
                        break;
                    }

                case ControlButton.Next:
                    {
                        // In the read-only display context, Next never returns an item.
                        if (!(context is ItemShowContext))
                        {
                            if (findList.SelectedRow != null)
                            {
                                // Next is ignored while the search box has focus, so it only picks
                                // an item when the list has focus.
                                if (!this.findTextBox.Focused)
                                {
                                    // The item handed back is binding.Current; the selected-row
                                    // check above only gates the step. The same context object
                                    // goes back through PopControl, so the previous screen reads
                                    // its Item.
                                    context.Item = (Item)binding.Current;
                                    NavigationManager.PopControl(context);
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Nazev stranky
        /// </summary>
        public string PageCaption
        {
            get { return Localization.Text("Položky"); }
        }

        /// <summary>
        /// Nastaveni popisu tlacitek formulare
        /// </summary>
        public void SetLabels()
        {
        }

        /// <summary>
        /// Zpracovani dat ze scanneru
        /// </summary>
        /// <param name="data">Data ze scanneru</param>
        /// <returns>Status dekodovani</returns>
        public ScanStatus ScanEvent(BarcodeScannerEventArgs data)
        {
            // A scan always replaces the search text and moves focus to the search box, even
            // before InitControl has created the binding.
            this.findTextBox.Focus();
            this.findTextBox.Text = data.Data.Value;
            // Without a binding, which is the case before InitControl, the scan only fills the
            // text box.
            if (this.binding != null)
            {
                if (!string.IsNullOrEmpty(this.findTextBox.Text))
                {
                    this.findList.DataRows.Clear();
                    this.binding.Filter = null;
                    // Keeps only items whose Text1 equals the scanned text exactly; its quotes are
                    // doubled, as the filter's syntax asks. Clearing DataRows and assigning the
                    // source again makes the list rebuild its rows from the filtered binding.
                    this.binding.Filter = string.Format(" Text1 = '{0}' ", this.findTextBox.Text.Replace("'", "''"));
                    this.findList.DataSource = this.binding;
                }
                else
                {
                    // An empty scan removes the filter, so every item of the header is shown
                    // again.
                    this.findList.DataRows.Clear();
                    this.binding.Filter = null;
                    this.findList.DataSource = this.binding;
                }
            }
            // Scanning is always reported as enabled, whatever the scanned data was.
            return ScanStatus.enabled;
        }

        /// <summary>
        /// Inicializace scanneru
        /// </summary>
        public ScanStatus InitStatus
        {
            get { return ScanStatus.enabled; }
        }

        public event ScanStatusHandler ScanStatusEvent;

        /// <summary>
        /// Uvolneni objektu
        /// </summary>
        /// <param name="disposing">Uvolnit nespravovane zdroje</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.findTextBox = new JalmeTro.MobileForms.Controls.FocusTextBox();
            this.findList = new Resco.Controls.AdvancedList.AdvancedList();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.PowderBlue;
            this.topPanel.Controls.Add(this.findTextBox);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(320, 38);
            // 
            // findTextBox
            // 
            this.findTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.findTextBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.findTextBox.Location = new System.Drawing.Point(4, 6);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(313, 26);
            this.findTextBox.TabIndex = 0;
            this.findTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findTextBox_KeyDown);
            // 
            // findList
            // 
            this.findList.DataRows.Clear();
            this.findList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.findList.Location = new System.Drawing.Point(0, 38);
            this.findList.Name = "findList";
            this.findList.Size = new System.Drawing.Size(320, 282);
            this.findList.TabIndex = 1;
            this.findList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findList_KeyDown);
            // 
            // ItemListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.findList);
            this.Controls.Add(this.topPanel);
            this.Name = "ItemListControl";
            this.Size = new System.Drawing.Size(320, 320);
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Keydown event zmenu vysledku dle zaseknuti v TextBoxu
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void findTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list. findList_KeyDown moves it back when Up is pressed on
            // the first row.
            if (e.KeyData == Keys.Down)
            {
                this.findList.Focus();
            }
            if (e.KeyData == Keys.Enter)
            {
                if (binding != null)
                {

                    // Enter applies the same exact Text1 filter as ScanEvent, with the same quote
                    // doubling; empty text shows everything.
                    if (!string.IsNullOrEmpty(this.findTextBox.Text))
                    {
                        this.findList.DataRows.Clear();
                        this.binding.Filter = null;
                        this.binding.Filter = string.Format(" Text1 = '{0}' ", this.findTextBox.Text.Replace("'", "''"));
                        this.findList.DataSource = this.binding;
                    }
                    else
                    {
                        this.findList.DataRows.Clear();
                        this.binding.Filter = null;
                        this.findList.DataSource = this.binding;
                    }
                }
            }
        }

        /// <summary>
        /// Keydown event zmenu na textbox dle zaseknuti na prvni pozici v gridu
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void findList_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Up while on row 0 sends focus back to the search box, completing the
            // Down/Up pair with findTextBox_KeyDown.
            if (findList.ActiveRowIndex == 0)
            {
                if (e.KeyData == Keys.Up)
                    this.findTextBox.Focus();
            }
        }
    }
}
