/*
 * Builds a menu of processes from the state machine XML files in a configured folder, one entry
 * per file that can be read as a VisualStateMachine. Picking an entry navigates to the control
 * named in the selected row's "link" value, passing its "parameter" value in a MenuContext. Each
 * entry built here sets Link to "stateMachineControl" and Parameter to the file path. InitControl
 * fills menu.Submenu and binds it to menuList. Navigate can be reached by the Next button, a
 * double click, a single click (which takes effect at the next Paint) or the digit keys 1 to 9.
 */
namespace KCollect.Controls
{
    using log4net;

    using JalmeTro.MobileForms.Common;
    using JalmeTro.MobileForms.Factories;
    using JalmeTro.MobileForms.Interfaces;
    using JalmeTro.MobileForms.Managers;
    using JalmeTro.MobileLibrary;
    using JalmeTro.MobileLibrary.Configuration;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml.Serialization;

    using KCollect.StateMachine;
    using JalmeTro.MobileForms;
    using JalmeTro.MobileLibrary.Localization;

    public class MachineMenuControl : UserControl, INavigationForm
    {
        private static ILog logger = JalmeTro.MobileForms.Managers.Logging.GetLogger(typeof(MachineMenuControl));
        private static readonly string controlName = "machineMenuControl";
        private List<int> menuLevel = new List<int>();
        /// <summary>
        /// A click only sets this flag. The next Paint of the list clears it and navigates, so the
        /// step happens once the list has redrawn after the click, and it happens once for each
        /// click.
        /// </summary>
        private bool rowClicked = false;
        public FormStyle ControlStyle { get; private set; }
        /// <summary>
        /// Only this context's Parameters are used, and they are forwarded to the next control.
        /// </summary>
        private Context context;
        private MenuStructure menu;
        private IContainer components;
        private ImageList imageList;
        private Resco.Controls.AdvancedList.AdvancedList menuList;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MachineMenuControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Obsluha prisotpu do menu
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Data udalosti</param>
        private void MenuControl_GotFocus(object sender, EventArgs e)
        {
            // Focus is passed on to the list so that key presses reach menuList_KeyDown.
            this.menuList.Focus();
        }

        /// <summary>
        /// Registrace control do ControlFactory
        /// </summary>
        /// <returns>True, pokud se podarilo provest registraci</returns>
        public static bool Register()
        {
            return ControlFactory.Register(controlName, typeof(MachineMenuControl));
        }

        /// <summary>
        /// Nazev stranky
        /// </summary>
        public string PageCaption
        {
            get { return Localization.Text("Procesy"); }
        }

        /// <summary>
        /// Nazev stranky
        /// </summary>
        public string PageName
        {
            get { return controlName; }
        }

        /// <summary>
        /// Udalost pri PageLoad, nastavi se slozka kontrolu a nazev zalohy dat
        /// </summary>
        /// <param name="context">Informace predavane z predchoziho formulare (hlavicka)</param>
        /// <returns>Vrati true, pokud je PageLoad uspesny</returns>
        public bool InitControl(Context context)
        {
            try
            {
                this.context = context;

                menu = new MenuStructure();
                menu.Submenu = new List<MenuStructure>();

                // CodeBase is in URI form, so it is turned into a Uri to get a local path. Both
                // the template file and the state machine folder are then taken relative to the
                // assembly's directory, using the MenuTemplate and StateMachinesPath settings.
                Uri uri = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
                string templateFile = Path.Combine(Path.GetDirectoryName(uri.LocalPath), Configuration.AppSettings["MenuTemplate"]);
                string folderName = Path.Combine(Path.GetDirectoryName(uri.LocalPath), Configuration.AppSettings["StateMachinesPath"]);

                menuList.LoadXml(templateFile);

                // If the folder is missing, GetFiles throws. The outer catch logs it as fatal, the
                // list stays unbound, and the method still returns true.
                string[] files = Directory.GetFiles(folderName, "*.xml");
                XmlSerializer s = new XmlSerializer(typeof(VisualStateMachine));
                int i = 1;

                // Files are taken in path order, so entry numbers stay the same between runs; for
                // example, a.xml gets "1" and b.xml gets "2".
                foreach (var f in files
                    .OrderBy(f => f))
                {
                    // A file that cannot be read or deserialized is logged and skipped. i is
                    // raised only after a successful Add, so the numbers stay consecutive.
                    try
                    {
                        using (TextReader r = new StreamReader(f))
                        {
                            VisualStateMachine b = s.Deserialize(r) as VisualStateMachine;
                            menu.Submenu.Add(new MenuStructure { Name = b.Name, SubText = b.Description, ImageId = "0", Number = i.ToString(), Link = "stateMachineControl", Parameter = f });
                            i++;
                            r.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(string.Format("Cannot read file: {0}", f), ex);
                    }
                }

                // The list is bound only after every file has been tried, so it shows all readable
                // processes at once.
                this.menuList.DataSource = menu.Submenu;
            }
            catch (Exception ex)
            {
                logger.Fatal("Nepodařilo se načíst procesy", ex);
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
                case ControlButton.Back:
                    {
                        this.Navigate(button);
                        break;
                    }
                case ControlButton.Next:
                    {
                        this.Navigate(button);
                        break;
                    }
            }
        }

        private void Navigate(ControlButton direction)
        {
            if (direction == ControlButton.Back)
            {
                NavigationManager.PopControl();
            }
            else if (direction == ControlButton.Next)
            {
                // The target's parameter comes from the selected row; for entries built here, that
                // is the state machine file path.
                MenuContext menuContext = new MenuContext { Parameter = this.menuList.SelectedRow["parameter"].ToString() };

                // The caller's Parameters are copied over only when a context with Parameters was
                // given; otherwise they stay at the MenuContext default.
                if (this.context != null && this.context.Parameters != null)
                {
                    menuContext.Parameters = this.context.Parameters;
                }

                NavigationManager.PushControl(this.menuList.SelectedRow["link"].ToString(), menuContext);
            }
        }

        private void menuList_KeyDown(object sender, KeyEventArgs e)
        {
            // The digit keys 1 to 9: key 3 selects row index 2 and only acts when at least 3 rows
            // exist, so only the first nine processes have a shortcut.
            if (e.KeyValue >= (int)Keys.D1 && e.KeyValue <= (int)Keys.D9)
            {
                int i = e.KeyValue - (int)Keys.D1;

                if (this.menuList.DataRows.Count >= i + 1)
                {
                    // The row is selected before Navigate is called, because Navigate reads the
                    // target and its parameter from SelectedRow.
                    this.menuList.SelectedRow = this.menuList.DataRows[i];
                    this.Navigate(ControlButton.Next);
                }
            }
        }

        /// <summary>
        /// A double click navigates straight away, without waiting for a repaint.
        /// </summary>
        private void menuList_DoubleClick(object sender, EventArgs e)
        {
            this.Navigate(ControlButton.Next);
        }

        private void menuList_Click(object sender, EventArgs e)
        {
            this.rowClicked = true;
        }

        private void menuList_Paint(object sender, PaintEventArgs e)
        {
            if (this.rowClicked)
            {
                this.rowClicked = false;
                this.Navigate(ControlButton.Next);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Uvolneni objektu
        /// </summary>
        /// <param name="disposing">Uvolnit nespravovane zdroje</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineMenuControl));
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
            this.menuList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuList_KeyDown);
            // 
            // MachineMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.menuList);
            this.Name = "MachineMenuControl";
            this.GotFocus += new System.EventHandler(this.MenuControl_GotFocus);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
