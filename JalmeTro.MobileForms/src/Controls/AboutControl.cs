/*
 * About screen registered with the control factory under a fixed name, which is also its PageName
 * for navigation. Construction loads the XML form styles and keeps the "AboutStyle" entry as
 * ControlStyle. InitControl fills the product, version and logo from app settings and ignores the
 * context it gets. Back and Next both return to the previous screen through NavigationManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.Localization;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;

namespace JalmeTro.MobileForms.Controls
{ 
    public partial class AboutControl : UserControl, INavigationForm, IFormStyleControl
    {
        /// <summary>
        /// Key passed to ControlFactory.Register and returned as PageName, so PopControlToGuid with
        /// this exact string finds the screen.
        /// </summary>
        private static readonly string controlName = "aboutControl";
        private string aboutText = "O Aplikaci";
        
        public AboutControl()
        {
            InitializeComponent();
            // Reads the file named by the "FormStyles" app setting through XmlLoader on every
            // construction.
            ControlStyle = XmlLoader.LoadConfiguration<FormStyles>("FormStyles").GetFormStyleByName("AboutStyle");
        }

        public static bool Register()
        {
            return ControlFactory.Register(controlName, typeof(AboutControl));
        }
        #region INavigationForm Members

        public string PageCaption { get { return Localization.Text(aboutText); } }
        
        public string PageName { get { return controlName; } }
        
        public bool InitControl(Context context)
        {
            productLabel.Text = Configuration.AppSettings["productLabel"];
            versionLabel.Text = Configuration.AppSettings["versionLabel"];
            string imgName = Configuration.AppSettings["logoImage"];
            if (!string.IsNullOrEmpty(imgName))
            {
                // A name not starting with a backslash is treated as relative and combined with
                // the local path of Configuration.AppPath; for example "logo.png" becomes that
                // path plus "\logo.png".
                if( imgName[0]!= '\\')
                    imgName = System.IO.Path.Combine(new Uri(Configuration.AppPath).LocalPath, imgName);   
                // A new Bitmap is loaded on each InitControl call.
                logoPictureBox.Image = new Bitmap(imgName);
            }

            // Always reports success.
            return true;
        }
        
        public void ClearControl()
        {
        }
        
        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {
                case ControlButton.Back:
                    NavigationManager.PopControl();
                    break;
                case ControlButton.Next:
                    NavigationManager.PopControl();
                    break;
                case ControlButton.Action1:
                case ControlButton.Action2:
                default:
                    break;
            }
        }
        #endregion

        private void AboutControl_Resize(object sender, EventArgs e)
        {
            // The logo gets 109 px only when the control is taller than 210 px; at 200 px it
            // shrinks to 0 and the labels keep the space.
            logoPictureBox.Height = Height > 210 ? 109 : 0;
        }

        #region IFormStyleControl Members
        public FormStyle ControlStyle { get; private set; }
        #endregion
    }
}
