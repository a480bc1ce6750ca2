/*
 * Provides the login screen, which signs a user in either by typed name and password or by a
 * scanned barcode. The constructor chooses the password check, and InitControl fetches the
 * repository and warns when the login code book is empty. Both sign-in paths search that code
 * book, using property names read from configuration. On success they push "menuControl" with a
 * context carrying "userId" and, when ShowLogin is set to true, raise SetLoginInfo. The provider
 * field is assigned only in InitControl, so CheckUser and ScanEvent rely on InitControl having
 * been called first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JalmeTro.MobileForms;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Factories;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary.Localization;
using JalmeTro.MobileLibrary.Configuration;
using KCollect.StateMachine;
using KCollect.DataAccess;
using System.Linq;
using KCollect.Entities;

namespace KCollect.Controls
{
    public partial class LoginControl : UserControl, INavigationForm, ILocalizable, IScanControl, IFormStyleControl, ISetLoginInfoEvent, INavigationInfo
    {
        /// <summary>
        /// Raised only when a handler is attached and ShowLogin is non-empty and reads as true:
        /// with visible "Login:&lt;user&gt;" text after a login, and with hidden text from
        /// OnNavigatedTo.
        /// </summary>
        public event EventHandler<SetLoginInfoEventArgs> SetLoginInfo;

        /// <summary>
        /// Used only in CheckUser, to record the exception behind a failed login.
        /// </summary>
        private static log4net.ILog logger = Logging.GetLogger(typeof(ControlFactory));
                
        /// <summary>
        /// Returned by PageName and replaced by its localized text in SetLabels.
        /// </summary>
        private string pageName = "Login";
        /// <summary>
        /// Stays null until InitControl runs.
        /// </summary>
        private IRepository provider;
        /// <summary>
        /// Takes the typed password and the stored password string and returns whether they match;
        /// CheckUser uses it as the filter when picking the user record.
        /// </summary>
        private ValidatePasswordDelegate function;
        /// <summary>
        /// These prompt and button texts are used by Exit, and SetLabels overwrites them with
        /// localized text.
        /// </summary>
        private string endQuestion = "Ukončit?";
        private string yes = "Ano";
        private string no = "Ne";
        
        /// <summary>
        /// Binds the key "loginControl", which Program pushes, to this type, and returns the
        /// factory's result.
        /// </summary>
        public static bool Register()
        {
            return ControlFactory.Register("loginControl", typeof(LoginControl));
        }

        public LoginControl()
        {
            InitializeComponent();

            Dictionary<string, ValidatePasswordDelegate> functions = LoginManager.LoadFunctions();

            // The dictionary indexer throws KeyNotFoundException when the configured method is not
            // among the loaded keys, so the control cannot be constructed.
            function = functions[Configuration.AppSettings["AuthenticationMethod"]];

        }

        /// <summary>
        /// Centres the labels and text boxes horizontally. For example, with Width 315 and a
        /// control width of 172, Left = (315 - 172) / 2 = 71 by integer division.
        /// </summary>
        private void LoginControl_Resize(object sender, EventArgs e)
        {
            userLabel.Left = (Width - userLabel.Width) / 2;
            userTextBox.Left = (Width - userTextBox.Width) / 2;

            passwordLabel.Left = (Width - passwordLabel.Width) / 2;
            passwordTextBox.Left = (Width - passwordTextBox.Width) / 2;

        }

        #region INavigationForm Members

        public string PageName
        {
            get
            {
                return pageName;
            }
        }

        /// <summary>
        /// Only warns when the login code book has no items, and still returns true, so the screen
        /// opens anyway.
        /// </summary>
        public bool InitControl(JalmeTro.MobileForms.Common.Context context)
        {
            provider = ProviderFactory.GetProvider();
            if(provider.GetAllCodeBookItems(Configuration.AppSettings["LoginCodeBookItem"]).Count() == 0)
            {
                MessageBoxWrapper.Show("Je třeba provést synchronizaci uživatelů!");
            }
            return true;
        }

        public void ClearControl()
        {
            userTextBox.Text = String.Empty;
            passwordTextBox.Text = String.Empty;
        }

        /// <summary>
        /// Back asks before closing, and Action1 opens the sync screen with "InitialImport". Next
        /// pressed while the user box has focus only moves focus to the password box; otherwise it
        /// attempts the login.
        /// </summary>
        public void ButtonPressed(ControlButton button)
        {
            switch (button)
            {
                case ControlButton.Back:
                    {
                        Exit();
                        break;
                    }
                case ControlButton.Action1:
                    {
                        NavigationManager.PushControl("syncControl", new MenuContext { Parameter = "InitialImport" });
                        break;
                    }
                case ControlButton.Next:
                    {
                        if (userTextBox.Focused)
                        {
                            passwordTextBox.Focus();
                            break;
                        }

                        CheckUser();
                       
                        break;
                    }
                default:
                    break;
            }
        }

        #endregion

        public string PageCaption
        {
            get
            {
                return "Login";
            }
        }
        
        private void Exit()
        {
            // The application form is closed only when the dialog returns true and the control's
            // grandparent is a Form; in any other case nothing happens.
            if (MessageBoxWrapper.ShowYesCancel(endQuestion, true, new String[] { yes, no }))
            {
                if (Parent.Parent != null && Parent.Parent is Form)
                {
                    (Parent.Parent as Form).Close();
                }
            }
        }

        /// <summary>
        /// Finds the records whose configured Login property equals the typed name. It then uses
        /// reflection to read each record's configured Password property and passes it to the
        /// chosen check. If more than one record passes, SingleOrDefault throws, and a null stored
        /// password throws too. Both cases land in the catch, which shows the general error and
        /// logs it.
        /// </summary>
        private void CheckUser()
        {
                    
            try
            {
                List<CodeBook> users = provider.FindCodeBookByProperty(Configuration.AppSettings["LoginCodeBookItem"], Configuration.AppSettings["Login"], userTextBox.Text);
                if (users.Count > 0)
                {
                    CodeBook user = users
                        .SingleOrDefault(a => function(passwordTextBox.Text, a.GetType().GetProperty(Configuration.AppSettings["Password"]).GetValue(a, null).ToString()));
                    if (user != null)
                    {
                        JalmeTro.MobileForms.Common.Context ctx = new JalmeTro.MobileForms.Common.Context();
                        ctx.Parameters = new Dictionary<string, string>();
                        // Here userId is the typed text, whereas ScanEvent reads it from the
                        // record.
                        ctx.Parameters.Add("userId", userTextBox.Text);

                        if (SetLoginInfo != null && !String.IsNullOrEmpty(Configuration.AppSettings["ShowLogin"]) && Configuration.AppSettingsBool("ShowLogin"))
                        {
                            SetLoginInfo(this, new SetLoginInfoEventArgs { IsLoginInfoVisible = true, LoginInfoText = String.Format("Login:{0}", userTextBox.Text) });
                        }
                        NavigationManager.PushControl("menuControl", ctx);
                    }
                    else
                    {
                        MessageBoxWrapper.Show("Špatné heslo!");
                        return;
                    }
                }
                else
                {
                    MessageBoxWrapper.Show("Uživatel neexistuje!");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxWrapper.Show("Chyba přihlášení!");
                logger.Error("Chyba přihlášení!" + ex);
            }
                    
        }

        #region ILocalizable Members

        /// <summary>
        /// Passes each field's current value back through Localization.Text, so a second call looks
        /// up already-localized text. The two labels use fixed keys and are not affected.
        /// </summary>
        public void SetLabels()
        {
            pageName = Localization.Text(pageName);
            passwordLabel.Text = Localization.Text("Heslo");
            userLabel.Text = Localization.Text("Uživatel");
            endQuestion = Localization.Text(endQuestion);
            yes = Localization.Text(yes);
            no = Localization.Text(no);

        }

        #endregion

        /// <summary>
        /// Forwards focus to the user box so that typing can start at once.
        /// </summary>
        private void LoginControl_GotFocus(object sender, EventArgs e)
        {
            userTextBox.Focus();
        }

        #region IScanControl Members

        /// <summary>
        /// Matches the scanned value against the configured ScanLogin property and takes the first
        /// match, reading userId from its Login property. When nothing matches, no message is
        /// shown. The status returned depends only on ScanLoginEnabled, not on whether a user was
        /// found.
        /// </summary>
        public ScanStatus ScanEvent(JalmeTro.MobileLibrary.BarcodeScannerEventArgs data)
        {
            List<CodeBook> users = provider.FindCodeBookByProperty(Configuration.AppSettings["LoginCodeBookItem"], Configuration.AppSettings["ScanLogin"], data.Data.Value);
            if (users.Count > 0)
            {
                JalmeTro.MobileForms.Common.Context ctx = new JalmeTro.MobileForms.Common.Context();
                ctx.Parameters = new Dictionary<string, string>();
                CodeBook user = users.First();
                String k = user.GetType().GetProperty(Configuration.AppSettings["Login"]).GetValue(user, null).ToString();
                ctx.Parameters.Add("userId", k);

                if (SetLoginInfo != null && !String.IsNullOrEmpty(Configuration.AppSettings["ShowLogin"]) && Configuration.AppSettingsBool("ShowLogin"))
                {
                    SetLoginInfo(this, new SetLoginInfoEventArgs { IsLoginInfoVisible = true, LoginInfoText = String.Format("Login:{0}", k) });
                }
                NavigationManager.PushControl("menuControl", ctx);
            }
            if (!Configuration.AppSettingsBool("ScanLoginEnabled"))
            { return ScanStatus.disabled; }
            return ScanStatus.enabled;
        }

        public event ScanStatusHandler ScanStatusEvent;

        /// <summary>
        /// Follows the same rule as the value ScanEvent returns.
        /// </summary>
        public ScanStatus InitStatus
        {
            get
            {
                if (!Configuration.AppSettingsBool("ScanLoginEnabled"))
                { return ScanStatus.disabled; }
                return ScanStatus.enabled;
            }
        }

        #endregion

        #region IFormStyleControl Members

        public JalmeTro.MobileForms.Common.FormStyle ControlStyle
        {
            get;
            private set;
        }

        #endregion

        #region INavigationInfo Members

        /// <summary>
        /// Hides the login info, sending "Login:" with empty text, whenever this screen is shown
        /// again.
        /// </summary>
        public void OnNavigatedTo()
        {
            if(SetLoginInfo != null && !String.IsNullOrEmpty(Configuration.AppSettings["ShowLogin"]) && Configuration.AppSettingsBool("ShowLogin"))
            {
                SetLoginInfo(this, new SetLoginInfoEventArgs { IsLoginInfoVisible = false, LoginInfoText = String.Format("Login:{0}", String.Empty) });
            }
        }

        #endregion

    }
}
