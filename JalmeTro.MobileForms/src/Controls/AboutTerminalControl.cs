/*
 * Shows an about page for the terminal. It gives the platform name and, when the navigation
 * context carries terminal details, the WiFi adapter state and the MAC address. The control plugs
 * into navigation through INavigationForm. Register adds it to ControlFactory under a fixed page
 * name. NavigationManager then shows it and passes in a context through InitControl. Pressing Back
 * or Next removes it from the navigation stack.
 */
namespace JalmeTro.MobileForms.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using JalmeTro.MobileForms.Common;
    using JalmeTro.MobileForms.Factories;
    using JalmeTro.MobileForms.Interfaces;
    using JalmeTro.MobileForms.Managers;
    using JalmeTro.MobileLibrary.Localization;
    using JalmeTro.MobileLibrary.SystemManagement;

    public class AboutTerminalControl : UserControl, JalmeTro.MobileForms.Interfaces.INavigationForm, IFormStyleControl
    {

        private static readonly string controlName = "aboutTerminalControl";
        /// <summary>
        /// The caption is not shown as is: PageCaption passes this value to Localization.Text as
        /// the lookup key.
        /// </summary>
        private string aboutText = "Termiál";

        /// <summary>
        /// Chosen once in the constructor from the "FormStyles" configuration, by the style name
        /// "AboutStyle".
        /// </summary>
        public FormStyle ControlStyle { get; private set; }
 
 

        #region from INavigationForm

        public string PageCaption
        {
            get { return JalmeTro.MobileLibrary.Localization.Localization.Text(aboutText); }
        }

        public string PageName
        {
            get { return controlName; }
        }

        /// <summary>
        /// The platform label is filled on every call. WiFi and MAC are filled only for a
        /// TerminalInfoContext; for any other context, or null, the labels keep their designer text
        /// "WiFi:" and "MAC:". The method always returns true.
        /// </summary>
        public bool InitControl(JalmeTro.MobileForms.Common.Context context)
        {
            typeLabel.Text = JalmeTro.MobileLibrary.SystemManagement.SystemManagement.GetPlatformName();

            if (context is TerminalInfoContext)
            {
                // The yes and no words are fixed strings here and are not passed through
                // Localization.
                wifiLabel.Text = String.Format("WiFi: {0}", (context as TerminalInfoContext).IsWifiAdapterAvailable ? "ANO" : "NE");
                macLabel.Text = String.Format("MAC: {0}", (context as TerminalInfoContext).MAC);
            }
            return true;
        }

        public void ClearControl()
        {
        }

        /// <summary>
        /// Back and Next both leave this page in the same way, by popping it off the navigation
        /// stack; every other button is ignored.
        /// </summary>
        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {

                case ControlButton.Back:
                    {
                        NavigationManager.PopControl();
                    }
                    break;
                case ControlButton.Next:
                    {
                        NavigationManager.PopControl();
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion from INavigationForm


        public AboutTerminalControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the child labels exist before the style is read.
            ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("AboutStyle");
        }

        /// <summary>
        /// Register the control
        /// </summary>
        /// <returns></returns>
        public static bool Register()
        {
            // Maps controlName to this type in ControlFactory, so navigation can create the page
            // by that name.
            return ControlFactory.Register(controlName, typeof(AboutTerminalControl));
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label webLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label macLabel;
        private System.Windows.Forms.Label wifiLabel;
        private System.Windows.Forms.Label typeLabel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.webLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.macLabel = new System.Windows.Forms.Label();
            this.wifiLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.LightBlue;
            this.mainPanel.Controls.Add(this.phoneLabel);
            this.mainPanel.Controls.Add(this.webLabel);
            this.mainPanel.Controls.Add(this.addressLabel);
            this.mainPanel.Controls.Add(this.macLabel);
            this.mainPanel.Controls.Add(this.wifiLabel);
            this.mainPanel.Controls.Add(this.typeLabel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(315, 315);
            // 
            // phoneLabel
            // 
            this.phoneLabel.BackColor = System.Drawing.Color.LightBlue;
            this.phoneLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.phoneLabel.Location = new System.Drawing.Point(0, 104);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(315, 17);
            // 
            // webLabel
            // 
            this.webLabel.BackColor = System.Drawing.Color.LightBlue;
            this.webLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.webLabel.Location = new System.Drawing.Point(0, 84);
            this.webLabel.Name = "webLabel";
            this.webLabel.Size = new System.Drawing.Size(315, 20);
            // 
            // addressLabel
            // 
            this.addressLabel.BackColor = System.Drawing.Color.LightBlue;
            this.addressLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.addressLabel.Location = new System.Drawing.Point(0, 64);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(315, 20);
            // 
            // macLabel
            // 
            this.macLabel.BackColor = System.Drawing.Color.LightBlue;
            this.macLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.macLabel.Location = new System.Drawing.Point(0, 44);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new System.Drawing.Size(315, 20);
            this.macLabel.Text = "MAC:";
            // 
            // wifiLabel
            // 
            this.wifiLabel.BackColor = System.Drawing.Color.LightBlue;
            this.wifiLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wifiLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic);
            this.wifiLabel.Location = new System.Drawing.Point(0, 25);
            this.wifiLabel.Name = "wifiLabel";
            this.wifiLabel.Size = new System.Drawing.Size(315, 19);
            this.wifiLabel.Text = "WiFi:";
            // 
            // typeLabel
            // 
            this.typeLabel.BackColor = System.Drawing.Color.LightBlue;
            this.typeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.typeLabel.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.typeLabel.Location = new System.Drawing.Point(0, 0);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(315, 25);
            this.typeLabel.Text = "Typ:";
            // 
            // AboutTerminalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.Add(this.mainPanel);
            this.Name = "AboutTerminalControl";
            this.Size = new System.Drawing.Size(315, 315);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion Component Designer generated code
    }
}
