/*
 * Shows a menu tree, loaded from XML, in a list, and lets the user walk down into submenus and
 * open the pages they link to. The constructor reads a display template and a serialized
 * MenuStructure, then binds the top level to the list. Navigate is the one place that moves
 * through the tree. The menuLevel index path holds the current position, so Back can rebuild the
 * parent level from the root. A row with a link pushes a new control. It gets a Context that holds
 * parameters from the row's url, merged with those of the incoming context. Navigate can be
 * reached from the Back and Next buttons, digit keys, a double-click, or a tap that is acted on at
 * the next repaint.
 */
namespace JalmeTro.MobileForms.Controls
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using JalmeTro.MobileForms.Controls;
    using System.Resources;
    using System.Reflection;
    using JalmeTro.MobileForms.Common;
    using System.IO;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using JalmeTro.MobileForms.Factories;
    using JalmeTro.MobileForms.Interfaces;
    using JalmeTro.MobileLibrary;
    using JalmeTro.MobileLibrary.Configuration;
    using JalmeTro.MobileLibrary.Localization;
    using JalmeTro.MobileForms.Managers;
    using JalmeTro.MobileLibrary.SystemManagement;
    using Resco.Controls.AdvancedList;
    using System.Linq;

    /// <summary>
    /// menu
    /// </summary>
    public class MenuControl : System.Windows.Forms.UserControl, INavigationForm, IScanControl
    {

        /// <summary>
        /// Log entries from this control go under the ControlFactory type's logger name.
        /// </summary>
        private static ILog logger = Logging.GetLogger(typeof(ControlFactory));

        private static readonly string controlName = "menuControl";
        /// <summary>
        /// Set by Click and read by the next Paint, so a single tap on a row navigates once the
        /// list has repainted with the new selection.
        /// </summary>
        bool rowClicked;
        private Context context;
        private MenuStructure menu;
        /// <summary>
        /// The row index chosen at each level on the path from the root to the submenu shown now.
        /// When it is empty, the top level is shown.
        /// </summary>
        List<int> menuLevel = new List<int>();
        public int MenuLevelCount {  get { return menuLevel.Count; } }

        public FormStyle ControlStyle { get; private set; }

        public MenuControl()
        {
            InitializeComponent();

            try
            {
                // Uses the executing assembly's CodeBase URI to find its folder; both menu files
                // are looked up there.
                Uri assemblyLocation = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
                // The file names come from the MenuTemplate and MenuStructure app settings and are
                // joined to the assembly folder.
                string templateFile = Path.Combine(Path.GetDirectoryName(assemblyLocation.LocalPath), Configuration.AppSettings["MenuTemplate"]);
                string structureFile = Path.Combine(Path.GetDirectoryName(assemblyLocation.LocalPath), Configuration.AppSettings["MenuStructure"]);

                // The list's row templates are loaded before any data is bound.
                this.menuList.LoadXml(templateFile);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MenuStructure));
                using (TextReader xmlReader = new StreamReader(structureFile))
                {
                    this.menu = xmlSerializer.Deserialize(xmlReader) as MenuStructure;
                    xmlReader.Close();
                }
                // The root node is not shown itself; its Submenu is the first level the user sees.
                this.menuList.DataSource = this.menu.Submenu;
            }
            catch (Exception ex)
            {
                // A load failure is only logged here; the exception does not leave this block, and
                // the menu stays empty.
                logger.Fatal("Nepodařilo se načíst menu", ex);
            }
        }

        /// <summary>
        /// Passes focus on to the list, so that key presses reach menuList_KeyDown.
        /// </summary>
        private void MenuControl_GotFocus(object sender, EventArgs e)
        {

            menuList.Focus();
        }

        /// <summary>
        /// Register the control
        /// </summary>
        /// <returns></returns>
        public static bool Register()
        {
            return ControlFactory.Register(controlName, typeof(MenuControl));
        }

        #region INavigationForm

        /// <summary>
        /// Gets a page caption.
        /// </summary>
        /// <value>The page caption.</value>
        public string PageCaption
        {
            get { return Localization.Text("Menu"); }
        }

        /// <summary>
        /// Gets a page name.
        /// </summary>
        /// <value>The page name.</value>
        public string PageName
        {
            get { return controlName; }
        }

        /// <summary>
        /// Inits the control.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public bool InitControl(Context context)
        {
            // Kept for Navigate, which copies this context's Parameters into the context of each
            // page it opens.
            this.context = context;

            return true;
        }

        /// <summary>
        /// Clears the control.
        /// </summary>
        public void ClearControl()
        {
        }

        /// <summary>
        /// Buttons the pressed.
        /// </summary>
        /// <param name="button">The button.</param>
        public void ButtonPressed(ControlButton button)
        {
            // Back and Next both go through Navigate, which tells the two directions apart; other
            // buttons do nothing.
            switch (button)
            {
                case ControlButton.Back:
                    {
                        Navigate(button);
                    }
                    break;
                case ControlButton.Next:
                    {
                        Navigate(button);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Back moves up one level or, at the top, leaves the menu. Next goes into the selected
        /// row, either its submenu or its link. With no row selected, Next does nothing.
        /// </summary>
        void Navigate(ControlButton direction)
        {
            if (direction == ControlButton.Back)
            {
                if (menuLevel.Count > 0)
                {
                    //navigate back in menu
                    menuLevel.RemoveAt(menuLevel.Count - 1);
                    // The parent is rebuilt by replaying the remaining indices from the root. For
                    // example, path [2, 0] becomes [2], so m = menu.Submenu[2] and the list shows
                    // m.Submenu.
                    MenuStructure m = menu;
                    for (int i = 0; i < menuLevel.Count; i++)
                    {
                        m = m.Submenu[menuLevel[i]];
                    }
                    menuList.DataSource = m.Submenu;
                }
                else
                {

                    // At the top level, Back logs off. It asks for confirmation only when
                    // ShowLogoffMessage is present and true; if the user cancels, the menu stays.
                    if (!String.IsNullOrEmpty(Configuration.AppSettings["ShowLogoffMessage"]) && Configuration.AppSettingsBool("ShowLogoffMessage"))
                    {
                        if (MessageBoxWrapper.ShowYesCancel("Odhlásit?", true, new string[] { "Ano", "Ne" }))
                        {
                            NavigationManager.PopControl(true);
                        }
                    }
                    else
                    {
                        NavigationManager.PopControl(true);
                    }
                }
            }
            else if (direction == ControlButton.Next)
            {
                if (menuList.SelectedRow != null)
                {
                    // A row counts as a submenu only if its submenu value is a non-empty
                    // List<MenuStructure>. Otherwise it is treated as a leaf and its link is
                    // checked.
                    if (menuList.SelectedRow["submenu"] is List<MenuStructure> && (menuList.SelectedRow["submenu"] as List<MenuStructure>).Count > 0)
                    {
                        // The row index is the position in the list that is bound now, which is
                        // that level's Submenu, so the same index works again when Back replays
                        // the path.
                        menuLevel.Add(menuList.SelectedRow.Index);
                        menuList.DataSource = menuList.SelectedRow["submenu"];
                    }
                    else if (menuList.SelectedRow["link"] != null)
                    {
                        Dictionary<string, string> parameters;
                        // A url that is null or empty gives an empty parameter set; otherwise the
                        // url is split into key=value pairs.
                        if (menuList.SelectedRow["url"] != null && menuList.SelectedRow["url"].ToString() != String.Empty)
                        {
                            parameters = ParseParameters(menuList.SelectedRow["url"].ToString());
                        }
                        else
                        {
                            parameters = new Dictionary<string, string>();
                        }
                        // Context parameters are added after the ones from the row's url, and
                        // replace a url parameter of the same key.
                        if (context != null && context.Parameters != null)
                        {
                            foreach (var kv in context.Parameters)
                            {
                                parameters[kv.Key] = kv.Value;
                            }
                        }

                        bool doNavigate = false;

                        // The prompt is shown only when the row has a confirm message and a
                        // non-empty link. Otherwise the page opens at once.
                        if (menuList.SelectedRow["confirmmessage"] != null
                            && menuList.SelectedRow["link"].ToString() != String.Empty)
                        {
                            doNavigate = MessageBoxWrapper.ShowYesCancel(menuList.SelectedRow["confirmmessage"].ToString(), true,
                                    new string[] { JalmeTro.MobileLibrary.Localization.Localization.Text("Ano"), JalmeTro.MobileLibrary.Localization.Localization.Text("Ne") });
                        }
                        else
                        {
                            doNavigate = true;
                        }

                        if (doNavigate)
                        {
                            // A row with a parameter value opens its page with a MenuContext that
                            // carries it; other rows get a plain Context. Both carry the merged
                            // parameters.
                            if (menuList.SelectedRow["parameter"] != null)
                            {
                                NavigationManager.PushControl(menuList.SelectedRow["link"].ToString(), new MenuContext { Parameter = menuList.SelectedRow["parameter"].ToString(), Parameters = parameters });
                            }
                            else
                            {
                                NavigationManager.PushControl(menuList.SelectedRow["link"].ToString(), new Context { Parameters = parameters });
                            }
                        }
                    }
                }
            }
        }

        private void menuList_KeyDown(object sender, KeyEventArgs e)
        {
            // Digit keys 1 to 9 pick rows 0 to 8; for example, key 3 gives v = 2. Key 0 is
            // ignored, and so is a digit beyond the row count.
            if (e.KeyValue > (int)Keys.D0 && e.KeyValue <= (int)Keys.D9)
            {
                int v = e.KeyValue - (int)Keys.D1;
                if (menuList.DataRows.Count >= v + 1)
                {
                    menuList.SelectedRow = menuList.DataRows[v];
                    Navigate(ControlButton.Next);
                }
            }
        }

        /// <summary>
        /// Splits the url on '&amp;', then each piece on '='. Both key and value are trimmed. For
        /// example, "a=1&amp; b = 2&amp;c&amp;x=1=2" gives {a:"1", b:"2"}: "c" and "x=1=2" are
        /// dropped because they do not split into exactly two parts. "k=" keeps k with an empty
        /// value. A key that appears twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> ParseParameters(string url)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (url != null && url != String.Empty)
            {
                foreach (string nkv in url.Split('&'))
                {
                    if (nkv != null && nkv != String.Empty)
                    {
                        string[] kv = nkv.Trim().Split('=');
                        if (kv.Length == 2)
                        {
                            string k = kv[0].Trim();
                            string v = kv[1].Trim();
                            if (k != null && k != String.Empty)
                            {
                                dict.Add(k, v);
                            }
                        }
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// A double-click navigates at once, without waiting for the repaint as a single tap does.
        /// </summary>
        private void menuList_DoubleClick(object sender, EventArgs e)
        {
            Navigate(ControlButton.Next);
        }

        private void menuList_Click(object sender, EventArgs e)
        {
            rowClicked = true;
        }

        /// <summary>
        /// Clears the flag before navigating, so a later repaint caused by the new data does not
        /// navigate a second time.
        /// </summary>
        private void menuList_Paint(object sender, PaintEventArgs e)
        {
            if (rowClicked)
            {
                rowClicked = false;
                Navigate(ControlButton.Next);
            }
        }

        #endregion INavigationForm

        #region IScanControl Members

        /// <summary>
        /// Scan data event handler
        /// </summary>
        /// <param name="data">Scan data</param>
        /// <returns>Scan status code</returns>
        public ScanStatus ScanEvent(BarcodeScannerEventArgs data)
        {
            // Scanning stays off on the menu: every scan is answered with disabled, and InitStatus
            // says the same.
            return ScanStatus.disabled;
        }

        public event ScanStatusHandler ScanStatusEvent;

        /// <summary>
        /// Initial status
        /// </summary>
        public ScanStatus InitStatus
        {
            get { return ScanStatus.disabled; }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private Resco.Controls.AdvancedList.AdvancedList menuList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuControl));
            this.imageList = new System.Windows.Forms.ImageList();
            this.menuList = new Resco.Controls.AdvancedList.AdvancedList();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(25, 25);
            this.imageList.Images.Clear();
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // menuList
            // 
            this.menuList.DataRows.Clear();
            this.menuList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuList.FocusOnClick = true;
            this.menuList.Location = new System.Drawing.Point(0, 0);
            this.menuList.Name = "menuList";
            this.menuList.Size = new System.Drawing.Size(150, 150);
            this.menuList.TabIndex = 0;
            this.menuList.Paint += new System.Windows.Forms.PaintEventHandler(this.menuList_Paint);
            this.menuList.DoubleClick += new System.EventHandler(this.menuList_DoubleClick);
            this.menuList.Click += new System.EventHandler(this.menuList_Click);
            this.menuList.KeyDown += new System.Windows.Forms.KeyEventHandler(menuList_KeyDown);
            // 
            // MenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.menuList);
            this.Name = "MenuControl";
            this.GotFocus += new System.EventHandler(this.MenuControl_GotFocus);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
