/*
 * A full-screen shell window shows one content control at a time inside mainPanel. It routes
 * barcode scans, RFID reads, keys, bottom-bar buttons, sound requests and login text to whichever
 * control is current. Each constructor loads configuration first, because the device bar,
 * localization, scanner, RFID and sound setup all read Configuration.AppSettings; on Windows CE
 * the licence variants can stop before that when verification fails. On each
 * NavigationManager.CurrentControlChanged, the form detaches the outgoing control's events,
 * attaches the incoming control's events by the interfaces it implements, and lays out the buttons
 * again. Device lists and tone settings are static, so the notification helpers work from any code
 * once a form exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using MobileDeviceBar;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileLibrary;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.Licensing;
using JalmeTro.MobileLibrary.Localization;
using JalmeTro.MobileLibrary.Notification;
using JalmeTro.MobileLibrary.RFID;
using Resco.Controls.OutlookControls;
using log4net;
using Configuration = JalmeTro.MobileLibrary.Configuration.Configuration;
using License = JalmeTro.MobileLibrary.Licensing.License;

namespace JalmeTro.MobileForms
{
    /// <summary>
    /// The static members are shared by every instance, and each constructor that runs InitPC
    /// overwrites CEdevice and the device lists, so the most recently built form decides what
    /// PositiveNotification, NegativeNotification and the static properties act on.
    /// </summary>
    public class BaseMainForm : Form
    {
        /// <summary>
        /// Stays null on a PC or when ScannerEnabled is off; SetScanStatus and the Closing handler
        /// check for null, so every scan path becomes a no-op without a reader.
        /// </summary>
        BarcodeScanner scanner;
        /// <summary>
        /// Assigned only by InitializeRFID, which only the single-bool constructor calls; in every
        /// other case it stays null and SetRfidScanStatus does nothing.
        /// </summary>
        RFIDScanner rfidScanner;
        /// <summary>
        /// Set only on Windows CE by InitPC; on a PC it stays null, and that null is what
        /// InitSounds passes to SoundManager.
        /// </summary>
        Notification notification;
        /// <summary>
        /// Either a PcInputPanel or a CeInputPanel depending on platform;
        /// mobileDeviceBar_ShowKeyboardEvent flips its Enabled flag.
        /// </summary>
        IInputPanel inputPanel;
        /// <summary>
        /// A new dialog is created for each RFID scan in rfidScanner_BeginRfidScan; the tag, end
        /// and closed handlers all act on the most recent one.
        /// </summary>
        RfidScanDialog rfidDialog;
        /// <summary>
        /// Caches bitmaps loaded for ButtonStyle.ImagePath, keyed by the relative path string
        /// exactly as written, so two spellings of the same file are loaded and cached separately.
        /// </summary>
        Dictionary<string, Image> imageDictionary;
        /// <summary>
        /// The three designer images are captured before PrepareButtons first replaces
        /// ImageDefault, so GetDefaultImageByFunction can restore the originals after a style with
        /// custom images has been shown.
        /// </summary>
        Image okImage;
        Image backImage;
        Image toolImage;

        /// <summary>
        /// True only when running on Windows CE; InitPC, the licence check and the scanner and RFID
        /// setup branch on this platform test.
        /// </summary>
        static bool CEdevice;
        static List<BeeperDevice> beepers;
        static List<LedDevice> leds;
        static List<VibratorDevice> vibrators;
        /// <summary>
        /// The five sound settings are read by SetConfiguration and written back to configuration
        /// by the static property setters further down.
        /// </summary>
        static int volume;
        static int positiveFrequency;
        static int positiveDuration;
        static int negativeFrequency;
        static int negativeDuration;

        /// <summary>
        /// Only the licence constructors pass these three strings through Localization.Text; the
        /// other constructors keep the literal text for the exit prompt.
        /// </summary>
        string endQuestion = "Ukončit?";
        string yes = "Ano";
        string no = "Ne";
        readonly string appConfigFile = "app.config";
        readonly string licenseFile = "license.txt";
        readonly string configFile = "app.config";
        /// <summary>
        /// CodeBase is a file URI; LocalPath converts it to a file-system path, whose directory is
        /// used to find the licence file and the relative button images.
        /// </summary>
        Uri AppPath = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);

        /// <summary>
        /// Configuration must load before InitMobileDeviceBar, InitializeLocalization and
        /// InitializeScanner, because each of them reads AppSettings.
        /// </summary>
        public BaseMainForm()
        {
            // Set before anything else, because InitPC and the scanner logic depend on the
            // platform.
            CEdevice = Environment.OSVersion.Platform == PlatformID.WinCE;

            InitializeComponent();

            imageDictionary = new Dictionary<string, Image>();

            // Captured directly after InitializeComponent, while ImageDefault still holds the
            // designer resources and no FormStyle has replaced them.
            okImage = okButton.ImageDefault;
            backImage = backButton.ImageDefault;
            toolImage = toolButton.ImageDefault;

            InitializeConfiguration();
            InitMobileDeviceBar();
            InitializeLocalization();
            InitializeScanner();
            // InitPC has to run before InitSounds, because on Windows CE it creates the
            // notification object that InitSounds hands to SoundManager.
            InitPC();
            InitSounds();
        }

        /// <summary>
        /// Same sequence as the parameterless constructor, except that the configuration file is
        /// loaded from the given directory.
        /// </summary>
        public BaseMainForm(string appConfigDirectory)
        {
            CEdevice = Environment.OSVersion.Platform == PlatformID.WinCE;

            InitializeComponent();

            imageDictionary = new Dictionary<string, Image>();

            okImage = okButton.ImageDefault;
            backImage = backButton.ImageDefault;
            toolImage = toolButton.ImageDefault;

            InitializeConfiguration(appConfigDirectory);
            InitMobileDeviceBar();
            InitializeLocalization();
            InitializeScanner();
            InitPC();
            InitSounds();
        }

        /// <summary>
        /// When licence is true on Windows CE, nothing past InitializeComponent runs unless the
        /// licence file verifies; this is also the only constructor that sets up RFID.
        /// </summary>
        public BaseMainForm(bool licence)
        {
            CEdevice = Environment.OSVersion.Platform == PlatformID.WinCE;

            bool afterLicenseChecked = true;

            InitializeComponent();

            // On a PC the licence flag is ignored and initialisation always proceeds.
            if (licence && CEdevice)
            {
                // The device id file is written before verification, so it exists whether or not
                // the licence is accepted.
                License.CreateDeviceIdFile("id.txt");
                // The licence file is expected in the same directory as the executing assembly.
                if (!License.VerifyLicenseFile(Path.Combine(Path.GetDirectoryName(AppPath.LocalPath), licenseFile)))
                {
                    MessageBoxWrapper.Show(Localization.Text("Nebyla nalezena licence. " + 
                        "Pro udělení licence odešlete soubor id.txt na sw@melnenor.example nebo kontaktujte společnost Melnenor, spol. s.r.o. na telefonu +420000000000. " + 
                        "Soubor naleznete v kořenovém adresáři teminálu."));
                    // After Close, every later initialisation step is skipped; imageDictionary,
                    // configuration, scanner and sounds stay unset for this instance.
                    Close();
                    afterLicenseChecked = false;
                }
            }

            if (afterLicenseChecked)
            {
                // Each top-level control of the form (the panels and the login label) is handed to
                // InactivityTimer.
                foreach (Control c in Controls)
                {
                    InactivityTimer.RegisterControls(c);
                }

                imageDictionary = new Dictionary<string, Image>();

                okImage = okButton.ImageDefault;
                backImage = backButton.ImageDefault;
                toolImage = toolButton.ImageDefault;

                InitializeConfiguration();
                InitMobileDeviceBar();
                InitializeLocalization();
                InitializeScanner();
                InitializeRFID();
                InitPC();
                InitSounds();

                // This must follow InitializeLocalization; before that, Text has no translation
                // loaded to look the strings up in.
                yes = Localization.Text(yes);
                no = Localization.Text(no);
                endQuestion = Localization.Text(endQuestion);
            }
        }

        /// <summary>
        /// The sound list is loaded when its XML file exists; otherwise, or on any exception,
        /// SoundManager gets only the notification object.
        /// </summary>
        void InitSounds()
        {
            try
            {                
                // A missing or empty Sounds key is replaced with the default relative path and
                // written back through Configuration.SetValue, so the next start finds it set.
                if (string.IsNullOrEmpty(Configuration.AppSettings["Sounds"]))
                {
                    Configuration.SetValue("Sounds", "XML/sounds.xml");
                }

                // The relative path is resolved against the directory in Configuration.AppPath; a
                // missing file falls through to the plain initialisation below.
                if (File.Exists(Path.Combine(new Uri(Configuration.AppPath).LocalPath, Configuration.AppSettings["Sounds"])))
                {
                    JalmeTro.MobileLibrary.Sounds.Sounds allSounds = XmlLoader.LoadConfiguration<JalmeTro.MobileLibrary.Sounds.Sounds>("Sounds");
                    SoundManager.Initialize(allSounds.Sound, notification);
                }
                else
                {
                    SoundManager.Initialize(notification);
                }
            }
            catch
            {
                // Any failure, whether in path handling or XML loading, ends in the same
                // sound-list-free initialisation.
                SoundManager.Initialize(notification);
            }
        }

        /// <summary>
        /// InitializeRFID is not called here, and InitPC and InitSounds sit outside the licence
        /// branch, so they run whether or not the licence was found.
        /// </summary>
        public BaseMainForm(bool licence, string appConfigDirectory)
        {
            CEdevice = Environment.OSVersion.Platform == PlatformID.WinCE;

            bool afterLicenseChecked = true;

            InitializeComponent();

            if (licence && CEdevice)
            {
                License.CreateDeviceIdFile("id.txt");
                if (!License.VerifyLicenseFile(Path.Combine(Path.GetDirectoryName(AppPath.LocalPath), licenseFile)))
                {
                    MessageBoxWrapper.Show(Localization.Text("Nebyla nalezena licence. " + 
                        "Pro udělení licence odešlete soubor id.txt na sw@melnenor.example nebo kontaktujte společnost Melnenor, spol. s.r.o. na telefonu +420000000000. " +
                        "Soubor naleznete v kořenovém adresáři teminálu."));
                    Close();
                    afterLicenseChecked = false;
                }
            }

            if (afterLicenseChecked)
            {
                foreach (Control c in Controls)
                {
                    InactivityTimer.RegisterControls(c);
                }

                imageDictionary = new Dictionary<string, Image>();

                okImage = okButton.ImageDefault;
                backImage = backButton.ImageDefault;
                toolImage = toolButton.ImageDefault;

                InitializeConfiguration(appConfigDirectory);
                InitMobileDeviceBar();
                InitializeLocalization();
                InitializeScanner();

                yes = Localization.Text(yes);
                no = Localization.Text(no);
                endQuestion = Localization.Text(endQuestion);
            }
            // This runs after the licence block regardless of afterLicenseChecked.
            InitPC();
            InitSounds();
        }

        /// <summary>
        /// Behaves like the two-argument constructor, but the licence file is looked up in
        /// appLicenseDirectory instead of the assembly directory.
        /// </summary>
        public BaseMainForm(bool licence, string appConfigDirectory, string appLicenseDirectory)
        {
            CEdevice = Environment.OSVersion.Platform == PlatformID.WinCE;

            bool afterLicenseChecked = true;

            InitializeComponent();

            if (licence && CEdevice)
            {
                License.CreateDeviceIdFile("id.txt");
                // Path.Combine supplies the separator, so appLicenseDirectory may be given with or
                // without a trailing slash.
                if (!License.VerifyLicenseFile(Path.Combine(appLicenseDirectory, licenseFile)))
                {
                    MessageBoxWrapper.Show(Localization.Text("Nebyla nalezena licence. " + 
                        "Pro udělení licence odešlete soubor id.txt na sw@melnenor.example nebo kontaktujte společnost Melnenor, spol. s.r.o. na telefonu +420000000000. " + 
                        "Soubor naleznete v kořenovém adresáři teminálu."));
                    Close();
                    afterLicenseChecked = false;
                }
            }

            if (afterLicenseChecked)
            {
                foreach (Control c in Controls)
                {
                    InactivityTimer.RegisterControls(c);
                }

                imageDictionary = new Dictionary<string, Image>();

                okImage = okButton.ImageDefault;
                backImage = backButton.ImageDefault;
                toolImage = toolButton.ImageDefault;

                InitializeConfiguration(appConfigDirectory);
                InitMobileDeviceBar();
                InitializeLocalization();
                InitializeScanner();

                yes = Localization.Text(yes);
                no = Localization.Text(no);
                endQuestion = Localization.Text(endQuestion);
            }
            InitPC();
            InitSounds();
        }

        /// <summary>
        /// Subscribers are always called on the UI thread; notification_OnActiveSyncStatusChanged
        /// marshals the call there.
        /// </summary>
        public event DeviceActiveSyncStateChangedHandler OnActiveSyncStatusChanged;

        /// <summary>
        /// On a PC the window gets a border and a control box, and the device lists are empty; on
        /// Windows CE the lists come from the platform notification object.
        /// </summary>
        void InitPC()
        {
            if (!CEdevice)
            {
                this.Height += 30;
                this.ControlBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                inputPanel = new PcInputPanel();

                // The lists are empty rather than null, so the static notification helpers see
                // Count 0 and return without doing anything.
                beepers = new List<BeeperDevice>();
                leds = new List<LedDevice>();
                vibrators = new List<VibratorDevice>();
            }
            else
            {
                InitCeInputPanel();

                notification = NotificationManager.GetNotification();
                // The subscription is removed again in BaseMainForm_Closed before the notification
                // object is disposed.
                notification.OnActiveSyncStatusChanged += new DeviceActiveSyncStateChangedHandler(notification_OnActiveSyncStatusChanged);
                beepers = notification.GetBeepers();
                leds = notification.GetLEDs();
                vibrators = notification.GetVibrators();
            }
        }

        /// <summary>
        /// Does nothing when no one subscribes to OnActiveSyncStatusChanged.
        /// </summary>
        private void notification_OnActiveSyncStatusChanged(DeviceActiveSyncStatus state)
        {
            if (OnActiveSyncStatusChanged != null)
            {
                // The status callback can arrive on a non-UI thread; Invoke runs the subscribers
                // synchronously on the form's thread.
                if (InvokeRequired)
                {
                    Invoke(new DeviceActiveSyncStateChangedHandler(OnActiveSyncStatusChanged), new object[] { state });
                }
                else
                {
                    OnActiveSyncStatusChanged(state);
                }
            }
        }

        void InitCeInputPanel()
        {
            inputPanel = new CeInputPanel();
        }

        /// <summary>
        /// Runs only when the configuration file loaded. Each form built this way adds another
        /// subscription to the static NavigationManager.CurrentControlChanged and
        /// InactivityTimer.TimerFinished events.
        /// </summary>
        void SetConfiguration()
        { 
            NavigationManager.CurrentControlChanged += new EventHandler<CurrentControlChangedEventArgs>(NavigationManager_CurrentControlChanged);
                        
            // The log file must be set before Logging.Startup reads it.
            Logging.SetConfigFile(Configuration.AppSettings["LogFile"]);
            Logging.Startup();

            // Unlike the sound values below, there is no fallback here, so a value Convert.ToInt32
            // cannot parse throws out of the constructor.
            int interval = Convert.ToInt32(Configuration.AppSettings["LogoffInterval"]);
            InactivityTimer.GetInstance().Interval = interval;
            InactivityTimer.GetInstance().TimerFinished += new TimerFinishedEventHandler(LogoffUser);

            // Each sound value falls back to its default only when Convert.ToInt32 throws; a null
            // string converts to 0 instead of throwing, so a key that reads back null yields 0.
            try
            {
                volume = Convert.ToInt32(Configuration.AppSettings["Volume"]);
            }
            catch
            {
                volume = 1;
            }

            try
            {
                positiveFrequency = Convert.ToInt32(Configuration.AppSettings["PositiveFrequency"]);
            }
            catch
            {
                positiveFrequency = 3000;
            }

            try
            {
                positiveDuration = Convert.ToInt32(Configuration.AppSettings["PositiveDuration"]);
            }
            catch
            {
                positiveDuration = 200;
            }

            try
            {
                negativeFrequency = Convert.ToInt32(Configuration.AppSettings["NegativeFrequency"]);
            }
            catch
            {
                negativeFrequency = 600;
            }

            try
            {
                negativeDuration = Convert.ToInt32(Configuration.AppSettings["NegativeDuration"]);
            }
            catch
            {
                negativeDuration = 200;
            }

            // The caption set here can be replaced later by nothing but this method; the designer
            // text is used only when configuration fails to load.
            try
            {
                this.Text = Configuration.AppSettings["FormCaption"];
            }
            catch
            {
                this.Text = "Melnenor";
            }
        }

        /// <summary>
        /// When loading fails, only a message is shown: SetConfiguration is skipped, so there is no
        /// navigation handling, no logging start and no inactivity logoff for this form.
        /// </summary>
        void InitializeConfiguration()
        {
            if (Configuration.LoadConfig(appConfigFile))
            {
                SetConfiguration();
            }
            else
            {
                MessageBoxWrapper.Show(Localization.Text("Nenalezen konfigurační soubor"));
            }
        }

        void InitializeConfiguration(string appConfigDirectory)
        {
            if (Configuration.LoadConfig(appConfigFile, appConfigDirectory))
            {
                SetConfiguration();
            }
            else
            {
                MessageBoxWrapper.Show(Localization.Text("Nenalezen konfigurační soubor (" + appConfigFile + ")"));
            }
        }

        void InitializeLocalization()
        {
            // The value of the Localization key selects which translation is loaded.
            Localization.LoadTranslation(Configuration.AppSettings["Localization"]);
        }

        /// <summary>
        /// The interval is applied even when no scanner is created; ScannerTimer ticks are only
        /// enabled by SetScanStatus in continuous mode.
        /// </summary>
        void InitializeScanner()
        {
            try
            {
                // The value is in milliseconds; if it cannot be parsed, 5000 ms is used, the same
                // as the designer value.
                ScannerTimer.Interval = Convert.ToInt32(Configuration.AppSettings["ContinuousTimer"]);
            }
            catch
            {
                ScannerTimer.Interval = 5000;
            }
            // A reader is requested only on Windows CE with ScannerEnabled set; otherwise scanner
            // stays null.
            if (Environment.OSVersion.Platform == PlatformID.WinCE && Configuration.AppSettingsBool("ScannerEnabled"))
            {
                scanner = BarcodeScannerFacade.GetBarcodeScanner();
                if (scanner != null)
                {
                    // The reader is stopped straight after creation; it is started only when
                    // SetScanStatus receives a status from the current control.
                    scanner.Stop();
                    scanner.BarcodeScan += new BarcodeScanner.BarcodeScanEventHandler(scanner_BarcodeScan);
                    scanner.SetAdaptiveScanning(Configuration.AppSettingsBool("AdaptiveScanningEnabled"));
                }
                else
                {
                    MessageBoxWrapper.Show("Skener nebyl inicializován");
                }
            }
        }

        /// <summary>
        /// RFID events are wired only when both the platform and RFIDEnabled allow it; the reader
        /// is started and stopped by SetRfidScanStatus.
        /// </summary>
        void InitializeRFID()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE && Configuration.AppSettingsBool("RFIDEnabled"))
            {
                rfidScanner = RFIDScannerFacade.GetRFIDScanner();
                if (rfidScanner != null)
                {
                    rfidScanner.RFIDScan += new EventHandler<RFIDScannerEventArgs>(rfidScanner_RfidScan);
                    rfidScanner.BeginRFIDScan += new RFIDScanner.EventHandler(rfidScanner_BeginRfidScan);
                    rfidScanner.EndRFIDScan += new RFIDScanner.EventHandler(rfidScanner_EndRfidScan);
                }
                else
                {
                    MessageBoxWrapper.Show("RFID modul nebyl inicializován");
                }
            }
        }

        /// <summary>
        /// Each setting is optional: a missing key keeps the designer value, and a value that fails
        /// to parse is swallowed, which also keeps the designer value.
        /// </summary>
        void InitMobileDeviceBar()
        {
            if (Configuration.AppSettings.AllKeys.Contains("BarWidth"))
            {
                try
                {
                    mobileDeviceBar.Width = int.Parse(Configuration.AppSettings["BarWidth"]);
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("LowestBatteryValue"))
            {
                try
                {
                    mobileDeviceBar.LowestBatteryValue = int.Parse(Configuration.AppSettings["LowestBatteryValue"]);
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("LowerBatteryValue"))
            {
                try
                {
                    mobileDeviceBar.LowerBatteryValue = int.Parse(Configuration.AppSettings["LowerBatteryValue"]);
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("DateTimeFormat"))
            {
                try
                {
                    // Enum.Parse is called with ignoreCase true, so the configured name matches in
                    // any letter case.
                    mobileDeviceBar.DateTimeFormat = (DateTimeFormatType)Enum.Parse(typeof(DateTimeFormatType),
                        Configuration.AppSettings["DateTimeFormat"], true);
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("RefreshTimePeriod"))
            {
                try
                {
                    mobileDeviceBar.RefreshTimePeriod = int.Parse(Configuration.AppSettings["RefreshTimePeriod"]);
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("KeyboardNotifyFormat"))
            {
                try
                {
                    mobileDeviceBar.KeyboardNotifyFormat = (KeyboardNotifyFormatType)Enum.Parse(typeof(KeyboardNotifyFormatType),
                        Configuration.AppSettings["KeyboardNotifyFormat"], true);
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("AlphaNotification"))
            {
                try
                {
                    mobileDeviceBar.AlphaNotification = Configuration.AppSettingsBool("AlphaNotification");
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("FuncNotification"))
            {
                try
                {
                    mobileDeviceBar.FuncNotification = Configuration.AppSettingsBool("FuncNotification");
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("ShiftNotification"))
            {
                try
                {
                    mobileDeviceBar.ShiftNotification = Configuration.AppSettingsBool("ShiftNotification");
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("CtrlNotification"))
            {
                try
                {
                    mobileDeviceBar.CtrlNotification = Configuration.AppSettingsBool("CtrlNotification");
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("AltNotification"))
            {
                try
                {
                    mobileDeviceBar.AltNotification = Configuration.AppSettingsBool("AltNotification");
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("ShowKeyboard"))
            {
                try
                {
                    mobileDeviceBar.ShowKeyboard = Configuration.AppSettingsBool("ShowKeyboard");
                }
                catch { }
            }
            if (Configuration.AppSettings.AllKeys.Contains("ShowWiFi"))
            {
                try
                {
                    mobileDeviceBar.ShowWiFi = Configuration.AppSettingsBool("ShowWiFi");
                }
                catch { }
            }            
        }

        /// <summary>
        /// Scans are delivered only to a current control that implements IScanControl; anything
        /// else drops the scan.
        /// </summary>
        void scanner_BarcodeScan(object sender, BarcodeScannerEventArgs e)
        {
            if (CurrentControl is IScanControl)
            {

                // ScanEvent may navigate to another control, so CurrentControl can be a different
                // control after this call.
                ScanStatus status = (CurrentControl as IScanControl).ScanEvent(e);

                // Whatever control is current after the scan is required to implement
                // IScanControl; otherwise an exception is thrown from the scan event.
                if (!(CurrentControl is IScanControl))
                {
                    throw new Exception("Next control must implement IScanControl interface.");
                }

                // Only a disabled result is applied here; continuous or enabled results leave the
                // reader as it is.
                if (status == ScanStatus.disabled)
                    SetScanStatus(status);
            }
        }

        /// <summary>
        /// If the call arrives off the UI thread, the handler invokes itself on the UI thread with
        /// the same arguments and returns, so the body below always runs on the form's thread.
        /// </summary>
        void rfidScanner_RfidScan(object sender, RFIDScannerEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, RFIDScannerEventArgs>((tempSender, tempE) => rfidScanner_RfidScan(tempSender, tempE)), sender, e);
                return;
            }

            // Tag data goes to the dialog only while it has not been disposed and an RFID-aware
            // control is current.
            if (CurrentControl is IRfidControl && !rfidDialog.IsDisposed)
            {
                rfidDialog.Items = e.Data;
            }
        }

        /// <summary>
        /// The dialog is sized to the whole form and opened with the control's InitStatus;
        /// rfidDialog_Closed is attached before showing it so the results are never missed.
        /// </summary>
        void rfidScanner_BeginRfidScan()
        {
            if (CurrentControl is IRfidControl)
            {
                rfidDialog = new RfidScanDialog();
                rfidDialog.Size = Size;
                rfidDialog.Closed += new EventHandler(rfidDialog_Closed);
                rfidDialog.ShowDialog((CurrentControl as IRfidControl).InitStatus);
            }
        }

        /// <summary>
        /// The reader is stopped before the dialog is closed, so no further tag events reach a
        /// dialog that is shutting down.
        /// </summary>
        void rfidScanner_EndRfidScan()
        {
            if (CurrentControl is IRfidControl)
            {
                SetRfidScanStatus(RfidScanStatus.disabled);
                rfidDialog.CloseDialog();
            }
        }

        /// <summary>
        /// Results are read before the handler detaches itself, so each dialog reports once; the
        /// control's RfidScanEvent then decides the next reader status.
        /// </summary>
        private void rfidDialog_Closed(object sender, EventArgs e)
        {
            List<RFIDTag> results = rfidDialog.Results;
            rfidDialog.Closed -= rfidDialog_Closed;
            if (CurrentControl is IRfidControl)
            {
                RfidScanStatus status = (CurrentControl as IRfidControl).RfidScanEvent(
                    new RFIDScannerEventArgs(results));
                SetRfidScanStatus(status);
            }
        }

        /// <summary>
        /// The order matters: detach the outgoing control, clear mainPanel, attach the incoming
        /// one, add it, lay out buttons, then let it adjust buttons. When NewControl is null,
        /// nothing in mainPanel changes.
        /// </summary>
        void NavigationManager_CurrentControlChanged(object sender, CurrentControlChangedEventArgs e)
        {
            SuspendLayout();
            mainPanel.SuspendLayout();

            Control originalControl = e.OriginalControl as Control;
            Control newControl = e.NewControl as Control;

            if (newControl != null)
            {

                // On the first control in the navigation stack, the inactivity logoff timer is
                // stopped; every deeper control restarts it.
                if (NavigationManager.FirstControl)
                {
                    InactivityTimer.GetInstance().StopTimer();
                }
                else
                {
                    InactivityTimer.GetInstance().StartTimer();
                }


                // The outgoing control is unsubscribed and the reader disabled before it leaves
                // the panel, so no scan or status change reaches a control on its way out.
                if (originalControl is IScanControl)
                {
                    (originalControl as IScanControl).ScanStatusEvent -= SetScanStatus;
                    SetScanStatus(ScanStatus.disabled);
                }

                // Clearing keeps mainPanel at a single child, which CurrentControl relies on when
                // it reads Controls[0].
                if (mainPanel.Controls.Count != 0)
                {
                    mainPanel.Controls.Clear();
                }

                // The initial status is applied before subscribing, so the new control's own
                // status events can override it afterwards.
                if (newControl is IScanControl)
                {
                    IScanControl scanControl = (newControl as IScanControl);
                    SetScanStatus(scanControl.InitStatus);
                    scanControl.ScanStatusEvent += SetScanStatus;
                }
                else
                {
                    SetScanStatus(ScanStatus.disabled);
                }

                if (originalControl is IRfidControl)
                {
                    (originalControl as IRfidControl).RfidScanStatusEvent -= SetRfidScanStatus;
                    SetRfidScanStatus(RfidScanStatus.disabled);
                }

                if (newControl is IRfidControl)
                {
                    IRfidControl rfidControl = (newControl as IRfidControl);
                    SetRfidScanStatus(rfidControl.InitStatus);
                    rfidControl.RfidScanStatusEvent += SetRfidScanStatus;
                }
                else
                {
                    SetRfidScanStatus(RfidScanStatus.disabled);
                }

                // Form_KeyDown and Form_KeyUp carry only the current control's handlers; removing
                // the old one before adding the new one keeps keys from reaching both controls.
                if (originalControl is IKeyDownEvent)
                {
                    IKeyDownEvent keyControl = (originalControl as IKeyDownEvent);
                    Form_KeyDown -= keyControl.IKeyDownEvent_KeyDown;
                }

                if (newControl is IKeyDownEvent)
                {
                    IKeyDownEvent keyControl = (newControl as IKeyDownEvent);
                    Form_KeyDown += keyControl.IKeyDownEvent_KeyDown;
                }

                if (originalControl is IKeyUpEvent)
                {
                    IKeyUpEvent keyControl = (originalControl as IKeyUpEvent);
                    Form_KeyUp -= keyControl.IKeyUpEvent_KeyUp;
                }

                if (newControl is IKeyUpEvent)
                {
                    IKeyUpEvent keyControl = (newControl as IKeyUpEvent);
                    Form_KeyUp += keyControl.IKeyUpEvent_KeyUp;
                }

                // Unsubscribing through a new delegate works because delegates compare equal by
                // target and method.
                if (originalControl is IBeeperControl)
                {
                    ((IBeeperControl)originalControl).PlaySound -= new EventHandler<BeeperEventArgs>(BaseMainForm_PlaySound);
                }


                if (newControl is IBeeperControl)
                {
                    ((IBeeperControl)newControl).PlaySound += new EventHandler<BeeperEventArgs>(BaseMainForm_PlaySound);
                }

                if (originalControl is ISetLoginInfoEvent)
                {
                    ((ISetLoginInfoEvent)originalControl).SetLoginInfo -= new EventHandler<SetLoginInfoEventArgs>
                        (ISetLoginInfoEvent_SetLoginInfo);
                }

                if (newControl is ISetLoginInfoEvent)
                {
                    ((ISetLoginInfoEvent)newControl).SetLoginInfo += new EventHandler<SetLoginInfoEventArgs>
                        (ISetLoginInfoEvent_SetLoginInfo);
                }

                // The control must be in mainPanel before ArrangeButtons, which reads the
                // FormStyle through CurrentControl, that is, mainPanel.Controls[0].
                if (newControl != null)
                {
                    mainPanel.Controls.Add(newControl);
                    newControl.Dock = DockStyle.Fill;

                    // Controls that do not implement INavigationForm get an empty caption.
                    navigationLabel.Text = newControl is INavigationForm ?
                        ((INavigationForm)newControl).PageCaption : string.Empty;

                    ArrangeButtons();

                    newControl.Focus();
                }

                if (originalControl is IControlButtonEvent)
                {
                    IControlButtonEvent buttonControl = (originalControl as IControlButtonEvent);
                    buttonControl.ControlButtonChange -= new EventHandler<ControlButtonEventArgs>
                        (IControlButtonEvent_ControlButtonChange);
                }

                // InitControlButtons runs after ArrangeButtons, so the visibility and enabled
                // choices the control reports through ControlButtonChange override the default
                // layout.
                if (newControl is IControlButtonEvent)
                {
                    IControlButtonEvent buttonControl = (newControl as IControlButtonEvent);
                    buttonControl.ControlButtonChange += new EventHandler<ControlButtonEventArgs>
                        (IControlButtonEvent_ControlButtonChange);
                    buttonControl.InitControlButtons();
                }


                ResumeLayout();
                mainPanel.ResumeLayout();

                // Focus is set again after layout resumes, so the control keeps focus after the
                // final layout pass.
                if (newControl != null)
                {
                    newControl.Focus();
                }
            }
        }

        /// <summary>
        /// Without a reader this is a no-op. Continuous mode arms the toggle trigger and the repeat
        /// timer, enabled mode only starts the reader, and any other status turns all three off.
        /// </summary>
        void SetScanStatus(ScanStatus status)
        {
            if (scanner != null)
            {
                switch (status)
                {
                    case ScanStatus.continuous:
                        // The reader is stopped before the toggle trigger changes and then started
                        // again with it on.
                        scanner.Stop();
                        scanner.SetToggleTrigger(true);
                        scanner.Start();

                        ScannerTimer.Enabled = true;
                        break;
                    case ScanStatus.enabled:
                        // Only Start is called, so after continuous mode the toggle trigger and
                        // timer stay as they were until a disabled status arrives.
                        scanner.Start();
                        break;
                    default:
                        scanner.SetToggleTrigger(false);
                        scanner.Stop();

                        ScannerTimer.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Re-arms the toggle trigger on every ScannerTimer interval; the timer runs only in
        /// continuous mode, the one mode in which a reader exists.
        /// </summary>
        void ScannerTimer_Tick(object sender, EventArgs e)
        {
            scanner.SetToggleTrigger(true);
        }

        /// <summary>
        /// Both single-value and multi-value statuses start the reader; every other status stops
        /// it.
        /// </summary>
        void SetRfidScanStatus(RfidScanStatus status)
        {
            if (rfidScanner != null)
            {
                switch (status)
                {
                    case RfidScanStatus.enabledMultiValue:
                    case RfidScanStatus.enabledSingleValue:
                        rfidScanner.Start();
                        break;
                    default:
                        rfidScanner.Stop();
                        break;
                }
            }
        }

        /// <summary>
        /// The window is taken out of the designer's Maximized state so the configured size can
        /// apply.
        /// </summary>
        void BaseMainForm_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            logger.Info("Started");
            try
            {
                // If Width parses but Height does not, the new width stays and only the height
                // keeps its previous value; the error is logged.
                Width = int.Parse(Configuration.AppSettings["Width"]);
                Height = int.Parse(Configuration.AppSettings["Height"]);
            }
            catch (Exception ex)
            {
                logger.Error("Nepodařilo se načíst rozlišení.", ex);
            }
            try
            {
                // bool.Parse throws on a missing or non-boolean value; the error is logged and the
                // taskbar is left as it is.
                if (!bool.Parse(Configuration.AppSettings["ShowTaskBar"]))
                    Taskbar.Show(false);
            }
            catch (Exception ex)
            {
                logger.Error("Nepodařilo se načíst nastaveni Taskbaru.", ex);
            }
            try
            {
                if (!bool.Parse(Configuration.AppSettings["ShowStatusBar"]))
                    mobileDeviceBar.Visible = false;
            }
            catch (Exception ex)
            {
                logger.Error("Nepodařilo se načíst nastaveni Statusbaru.", ex);
            }
        }

        /// <summary>
        /// Controls without a FormStyle get Back, Action1 and Next at positions 1 to 3 without
        /// text, which leaves toolButton2 hidden.
        /// </summary>
        void ArrangeButtons()
        {
            if (CurrentFormStyle == null)
            {
                FormStyle style = new FormStyle();

                style.IsButtonTextVisible = false;

                style.ControlButtonStyles.AddRange(new[] 
                { 
                    new ButtonStyle() { Position = 1, Function = ControlButton.Back, IsToggle = false, Text = "Zpět" },
                    new ButtonStyle() { Position = 2, Function = ControlButton.Action1, IsToggle = false, Text = "Info" },
                    new ButtonStyle() { Position = 3, Function = ControlButton.Next, IsToggle = false, Text = "Ok" }                        
                });

                PrepareButtons(style);
            }
            else
            {
                PrepareButtons(CurrentFormStyle);
            }
        }

        /// <summary>
        /// Restoring the taskbar, shutting down the scanner and saving the translation share one
        /// try block, so a failure in an earlier step skips the later ones; logging is shut down in
        /// every case.
        /// </summary>
        void BaseMainForm_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The taskbar is shown again only when the configuration had it hidden at load.
                if (!bool.Parse(Configuration.AppSettings["ShowTaskBar"]))
                    Taskbar.Show(true);
                if (scanner != null)
                {
                    scanner.Terminate();
                    scanner.Dispose();
                }
                // The translation table is saved under the key CS before exit.
                Localization.SaveTranslation("CS");
            }
            catch (Exception err)
            {
                logger.Error(err);
            }
            logger.Info("Application Exit.");
            Logging.ShutDown();
        }

        void BaseMainForm_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Button positions depend on the form Width, so every resize recomputes them.
        /// </summary>
        void BaseMainForm_Resize(object sender, EventArgs e)
        {
            ArrangeButtons();
        }

        /// <summary>
        /// On the first control, Back means a request to leave the application, except inside a
        /// nested MenuControl level. Every other button, and any other case, goes to the current
        /// INavigationForm.
        /// </summary>
        void buttonPressed(ControlButton button)
        {
            if (NavigationManager.FirstControl && button == ControlButton.Back)
            {
                if (!(CurrentControl is MenuControl && ((MenuControl)CurrentControl).MenuLevelCount > 0))
                {
                    bool disabled = false;
                    try
                    {
                        // Convert.ToBoolean returns false for a null string, so a missing key
                        // leaves the default exit prompt enabled.
                        disabled = Convert.ToBoolean(Configuration.AppSettings["DisableDefaultExit"]);
                    }
                    catch
                    {
                        disabled = false;
                    }
                    if (!disabled && MessageBoxWrapper.ShowYesCancel(endQuestion, true, yes, no))
                    {
                        // The control factory is cleared and the panel emptied before Close, so no
                        // content control survives into shutdown.
                        NavigationManager.ClearControlFactory();
                        mainPanel.Controls.Clear();
                        Close();
                    }
                    // The method returns even when the user declines or exit is disabled, so Back
                    // at the root level never reaches the control.
                    return;
                }
            }
            if (CurrentControl != null && CurrentControl is INavigationForm)
            {
                ((INavigationForm)CurrentControl).ButtonPressed(button);
            }
        }

        void okButton_Click(object sender, EventArgs e)
        {
            buttonPressed(ControlButton.Next);
        }

        void backButton_Click(object sender, EventArgs e)
        {
            buttonPressed(ControlButton.Back);
        }

        void toolButton_Click(object sender, EventArgs e)
        {
            buttonPressed(ControlButton.Action1);
        }

        void toolButton2_Click(object sender, EventArgs e)
        {
            buttonPressed(ControlButton.Action2);
        }

        /// <summary>
        /// KeyPreview is on, so these handlers see keys before the focused child control.
        /// </summary>
        void BaseMainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    // Enter does not raise Next here while okButton has focus.
                    if (!okButton.Focused)
                    {
                        buttonPressed(ControlButton.Next);
                    }
                    break;
                case (char)Keys.Escape:
                    buttonPressed(ControlButton.Back);
                    break;
                default:
                    break;
            }
            // Every key press, mapped or not, resets the inactivity logoff timer.
            InactivityTimer.GetInstance().ResetTimer();
        }

        void BaseMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and F10 both map to Action1 and F3 maps to Action2; the raw key values 193 and
            // 194 map to Back and Next.
            switch (e.KeyValue)
            {
                case (int)Keys.F2:
                case (int)Keys.F10:
                    buttonPressed(ControlButton.Action1);
                    break;
                case (int)Keys.F3:
                    buttonPressed(ControlButton.Action2);
                    break;
                case 193:
                    buttonPressed(ControlButton.Back);
                    break;
                case 194:
                    buttonPressed(ControlButton.Next);
                    break;
                default:
                    break;
            }


            // The key is forwarded to the current control even when it was already mapped to a
            // button above.
            if (Form_KeyDown != null)
            {
                Form_KeyDown(sender, e);
            }

        }

        /// <summary>
        /// A private event that holds only the current control's key-down handler; the navigation
        /// handler swaps it on each control change.
        /// </summary>
        event KeyEventHandler Form_KeyDown;

        void BaseMainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (Form_KeyUp != null)
            {
                Form_KeyUp(sender, e);
            }
        }

        event KeyEventHandler Form_KeyUp;

        /// <summary>
        /// The device bar is disposed explicitly, and the notification subscription is removed
        /// before the notification object is disposed.
        /// </summary>
        void BaseMainForm_Closed(object sender, EventArgs e)
        {
            mobileDeviceBar.Dispose();
            if (notification != null)
            {
                notification.OnActiveSyncStatusChanged -= notification_OnActiveSyncStatusChanged;
                notification.Dispose();
            }
        }

        void HideButton(ImageButton button)
        {
            button.Enabled = false;
            button.Visible = false;
        }

        void ShowButton(ImageButton button)
        {
            button.Enabled = true;
            button.Visible = true;
        }

        /// <summary>
        /// Buttons named in the style are shown, positioned, labelled and given images in ascending
        /// Position order; every other ImageButton in bottomPanel is hidden.
        /// </summary>
        void PrepareButtons(FormStyle formStyle)
        {
            List<ButtonStyle> buttons = formStyle.ControlButtonStyles;
            var buttonCount = formStyle.ControlButtonStyles.Count;

            // Buttons are placed by ascending Position, not by list order.
            var selectedButtons = buttons.OrderBy(a => a.Position).ToList();

            List<ImageButton> processedButtons = new List<ImageButton>();

            for (int i = 0; i < buttonCount; i++)
            {
                ImageButton button = GetButtonByFunction(selectedButtons[i].Function);

                ShowButton(button);

                if (buttonCount > 1)
                {
                    // Interpolates linearly from 5 at the first slot to Width minus button width
                    // minus 5 at the last. Example: with 3 buttons, Width 640 and 55-wide buttons,
                    // i=0 gives 5, i=1 gives 0.5*5+0.5*580=292.5, which Convert.ToInt32 rounds to
                    // even as 292, and i=2 gives 580.
                    button.Left = Convert.ToInt32(
                        ((buttonCount - 1d) - i) / (buttonCount - 1) * 5 +
                        i / ((double)(buttonCount - 1)) * (Width - (button.Width + 5)));
                }
                else
                {
                    // A single button is placed at the left edge, because the formula divides by
                    // buttonCount minus 1.
                    button.Left = 5;
                }

                // Button text is passed through Localization only when the style asks for visible
                // text; otherwise any previous text is cleared.
                if (formStyle.IsButtonTextVisible)
                {
                    button.Text = Localization.Text(selectedButtons[i].Text);
                }
                else
                {
                    button.Text = string.Empty;
                }

                // The same image is used for both the default and the pressed state.
                button.ImageDefault = GetImageByButtonStyle(selectedButtons[i]);
                button.ImagePressed = GetImageByButtonStyle(selectedButtons[i]);

                processedButtons.Add(button);
            }

            // Except compares by reference, so only the buttons positioned in the loop stay
            // visible.
            foreach (var item in bottomPanel.Controls.OfType<ImageButton>().Except(processedButtons))
            {
                HideButton(item);
            }
        }

        ImageButton GetButtonByFunction(ControlButton function)
        {
            switch (function)
            {
                case ControlButton.Next:
                    return okButton;
                case ControlButton.Back:
                    return backButton;
                case ControlButton.Action1:
                    return toolButton;
                case ControlButton.Action2:
                    return toolButton2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// An ImagePath that is set but cannot be loaded falls back to the same default image as an
        /// empty ImagePath.
        /// </summary>
        Image GetImageByButtonStyle(ButtonStyle style)
        {
            Image image = null;

            if (style.ImagePath != null && style.ImagePath != string.Empty)
            {
                image = GetImageByRelativePath(style.ImagePath);
                if (image == null)
                {
                    image = GetDefaultImageByFunction(style.Function);
                }
            }
            else
            {
                image = GetDefaultImageByFunction(style.Function);
            }

            return image;
        }

        /// <summary>
        /// Vraci objekt z ulozeneho adresare
        /// </summary>
        /// <param name="path">cesta k souboru relativne k adresari s aplikaci "/images/icon.png"</param>
        Image GetImageByRelativePath(string path)
        {
            // Only successful loads are cached, so a missing or broken file is looked up again on
            // every layout.
            if (imageDictionary.ContainsKey(path))
            {
                return imageDictionary[path];
            }
            else
            {
                // The directory and path are joined by string concatenation with no separator, so
                // path must start with a slash as in the documented example.
                string finalPath = Path.GetDirectoryName(AppPath.LocalPath) + path;
                if (File.Exists(finalPath))
                {
                    Image image = null;

                    try
                    {
                        image = new Bitmap(finalPath);
                        imageDictionary.Add(path, image);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Nepodařilo se načíst obrázek v umístění " + finalPath, ex);
                        return null;
                    }

                    return image;
                }
                return null;
            }
        }

        /// <summary>
        /// The saved designer images come first; a button's current ImageDefault is used only when
        /// the saved image is null.
        /// </summary>
        Image GetDefaultImageByFunction(ControlButton function)
        {
            switch (function)
            {
                case ControlButton.Next:
                    return okImage ?? okButton.ImageDefault;
                case ControlButton.Back:
                    return backImage ?? backButton.ImageDefault;
                case ControlButton.Action1:
                    return toolImage ?? toolButton.ImageDefault;
                case ControlButton.Action2:
                    // Action2 returns toolImage whenever it is set, so toolButton2 shows
                    // toolButton's original image rather than its own designer image.
                    return toolImage ?? toolButton2.ImageDefault;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Triggered by InactivityTimer.TimerFinished, which may fire off the UI thread, so the
        /// method re-invokes itself on the form's thread before showing anything.
        /// </summary>
        void LogoffUser()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(LogoffUser));
                return;
            }
            MessageBoxWrapper.Show(Localization.Text("Došlo k překročení časového limitu relace,\nuživatel byl odhlášen."));


            // Popping back to the first control raises CurrentControlChanged, which stops the
            // inactivity timer again because that control is the first one.
            NavigationManager.PopControlsToFirst(true);
        }

        private void mobileDeviceBar_ShowKeyboardEvent(bool visible)
        {
            // The visible argument is ignored; each event flips the current Enabled state.
            inputPanel.Enabled = !inputPanel.Enabled;
        }

        void IControlButtonEvent_ControlButtonChange(object sender, ControlButtonEventArgs e)
        {
            // A function without a matching button yields null and the change is ignored.
            ImageButton button = GetButtonByFunction(e.SelectedButton);

            if (button != null)
            {
                button.Enabled = e.IsEnabled;
                button.Visible = e.IsVisible;
            }
        }

        void ISetLoginInfoEvent_SetLoginInfo(object sender, SetLoginInfoEventArgs e)
        {
            LoginLabel.Visible = e.IsLoginInfoVisible;
            LoginLabel.Text = e.LoginInfoText;
        }

        void BaseMainForm_PlaySound(object sender, BeeperEventArgs e)
        {
            SoundManager.PlaySound(e.SoundType, e.Name);
        }

        /// <summary>
        /// A positive result uses the first beeper with the positive tone and blinks the first LED;
        /// with empty device lists nothing happens.
        /// </summary>
        public static void PositiveNotification()
        {
            if (beepers.Count > 0)
            {
                beepers[0].Beep(PositiveFrequency, PositiveDuration);
            }
            if (leds.Count > 0)
            {
                leds[0].Blink(150, 50);
            }
        }

        /// <summary>
        /// The negative tone uses the first beeper, but the blink uses the second LED and happens
        /// only when at least two LEDs exist.
        /// </summary>
        public static void NegativeNotification()
        {
            if (beepers.Count > 0)
            {
                beepers[0].Beep(NegativeFrequency, NegativeDuration);
            }
            if (leds.Count > 1)
            {
                leds[1].Blink(150, 50);
            }
        }

        public static List<BeeperDevice> Beepers
        {
            get
            {
                return beepers;
            }
        }

        public static List<LedDevice> LEDs
        {
            get
            {
                return leds;
            }
        }

        public static List<VibratorDevice> Vibrators
        {
            get
            {
                return vibrators;
            }
        }

        /// <summary>
        /// Setting the volume applies it to every beeper immediately and persists it to
        /// configuration; the tone setters below only persist.
        /// </summary>
        public static int Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
                for (int i = 0; i < beepers.Count; i++)
                {
                    beepers[i].Volume = volume;
                }
                Configuration.SetValue("Volume", volume.ToString());
            }
        }

        public static int PositiveFrequency
        {
            get
            {
                return positiveFrequency;
            }
            set
            {
                positiveFrequency = value;
                Configuration.SetValue("PositiveFrequency", positiveFrequency.ToString());
            }
        }

        public static int PositiveDuration
        {
            get
            {
                return positiveDuration;
            }
            set
            {
                positiveDuration = value;
                Configuration.SetValue("PositiveDuration", positiveDuration.ToString());
            }
        }

        public static int NegativeFrequency
        {
            get
            {
                return negativeFrequency;
            }
            set
            {
                negativeFrequency = value;
                Configuration.SetValue("NegativeFrequency", negativeFrequency.ToString());
            }
        }

        public static int NegativeDuration
        {
            get
            {
                return negativeDuration;
            }
            set
            {
                negativeDuration = value;
                Configuration.SetValue("NegativeDuration", negativeDuration.ToString());
            }
        }

        public int ButtonsCount { get; set; }

        /// <summary>
        /// mainPanel holds at most one child because the navigation handler clears it before
        /// adding, so the first child is the current content control, or null when the panel is
        /// empty.
        /// </summary>
        Control CurrentControl
        {
            get
            {
                if (mainPanel.Controls.Count > 0 && mainPanel.Controls[0] != null)
                {
                    return mainPanel.Controls[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Null when there is no current control or it does not supply a style; ArrangeButtons then
        /// uses its built-in default style.
        /// </summary>
        FormStyle CurrentFormStyle
        {
            get
            {
                if (CurrentControl != null && CurrentControl is IFormStyleControl)
                {
                    return ((IFormStyleControl)CurrentControl).ControlStyle;
                }
                return null;
            }
        }

        int Interval { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 640x480 layout: a 25-pixel black header with the page caption and the device
        /// bar docked right, a hidden login line, a scrolling mainPanel and a 40-pixel bottom bar
        /// with four 55x40 image buttons. mainPanel is added first because docking is applied in
        /// reverse order of addition, so Fill takes the space left after the top and bottom strips.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseMainForm));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.toolButton2 = new Resco.Controls.OutlookControls.ImageButton();
            this.backButton = new Resco.Controls.OutlookControls.ImageButton();
            this.toolButton = new Resco.Controls.OutlookControls.ImageButton();
            this.okButton = new Resco.Controls.OutlookControls.ImageButton();
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.ScannerTimer = new System.Windows.Forms.Timer();
            this.navigationLabel = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.LoginLabel = new System.Windows.Forms.Label();
            this.mobileDeviceBar = new MobileDeviceBar.MobileDeviceBar();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            this.navigationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.bottomPanel.Controls.Add(this.toolButton2);
            this.bottomPanel.Controls.Add(this.backButton);
            this.bottomPanel.Controls.Add(this.toolButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 440);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(640, 40);
            // 
            // toolButton2
            // 
            this.toolButton2.BackColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.toolButton2.BorderColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.toolButton2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.toolButton2.ForeColor = System.Drawing.Color.Black;
            this.toolButton2.ImageDefault = ((System.Drawing.Image)(resources.GetObject("toolButton2.ImageDefault")));
            this.toolButton2.ImagePressed = ((System.Drawing.Image)(resources.GetObject("toolButton2.ImagePressed")));
            this.toolButton2.Location = new System.Drawing.Point(368, 0);
            this.toolButton2.Name = "toolButton2";
            this.toolButton2.PressedBackColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.toolButton2.PressedBorderColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.toolButton2.PressedForeColor = System.Drawing.Color.Black;
            this.toolButton2.Size = new System.Drawing.Size(55, 40);
            this.toolButton2.TabIndex = 13;
            this.toolButton2.Click += new System.EventHandler(this.toolButton2_Click);
            // 
            // backButton
            // 
            this.backButton.BackColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.backButton.BorderColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.backButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.backButton.ForeColor = System.Drawing.Color.Black;
            this.backButton.ImageDefault = ((System.Drawing.Image)(resources.GetObject("backButton.ImageDefault")));
            this.backButton.ImagePressed = ((System.Drawing.Image)(resources.GetObject("backButton.ImagePressed")));
            this.backButton.Location = new System.Drawing.Point(3, 0);
            this.backButton.Name = "backButton";
            this.backButton.PressedBackColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.backButton.PressedBorderColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.backButton.PressedForeColor = System.Drawing.Color.Black;
            this.backButton.Size = new System.Drawing.Size(55, 40);
            this.backButton.TabIndex = 12;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // toolButton
            // 
            this.toolButton.BackColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.toolButton.BorderColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.toolButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.toolButton.ForeColor = System.Drawing.Color.Black;
            this.toolButton.ImageDefault = ((System.Drawing.Image)(resources.GetObject("toolButton.ImageDefault")));
            this.toolButton.ImagePressed = ((System.Drawing.Image)(resources.GetObject("toolButton.ImagePressed")));
            this.toolButton.Location = new System.Drawing.Point(194, 0);
            this.toolButton.Name = "toolButton";
            this.toolButton.PressedBackColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.toolButton.PressedBorderColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.toolButton.PressedForeColor = System.Drawing.Color.Black;
            this.toolButton.Size = new System.Drawing.Size(55, 40);
            this.toolButton.TabIndex = 11;
            this.toolButton.Click += new System.EventHandler(this.toolButton_Click);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.okButton.BorderColor = System.Drawing.Color.FromArgb(216, 226, 244);
            this.okButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.ImageDefault = ((System.Drawing.Image)(resources.GetObject("okButton.ImageDefault")));
            this.okButton.ImagePressed = ((System.Drawing.Image)(resources.GetObject("okButton.ImagePressed")));
            this.okButton.Location = new System.Drawing.Point(559, 0);
            this.okButton.Name = "okButton";
            this.okButton.PressedBackColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.okButton.PressedBorderColor = System.Drawing.Color.FromArgb(0, 128, 255);
            this.okButton.PressedForeColor = System.Drawing.Color.Black;
            this.okButton.Size = new System.Drawing.Size(55, 40);
            this.okButton.TabIndex = 10;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // navigationPanel
            // 
            this.navigationPanel.BackColor = System.Drawing.Color.Black;
            this.navigationPanel.Controls.Add(this.mobileDeviceBar);
            this.navigationPanel.Controls.Add(this.navigationLabel);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigationPanel.Location = new System.Drawing.Point(0, 0);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(640, 25);
            // 
            // ScannerTimer
            // 
            this.ScannerTimer.Interval = 5000;
            this.ScannerTimer.Tick += new System.EventHandler(this.ScannerTimer_Tick);
            // 
            // navigationLabel
            // 
            this.navigationLabel.BackColor = System.Drawing.Color.Black;
            this.navigationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.navigationLabel.ForeColor = System.Drawing.Color.White;
            this.navigationLabel.Location = new System.Drawing.Point(0, 0);
            this.navigationLabel.Name = "navigationLabel";
            this.navigationLabel.Size = new System.Drawing.Size(640, 25);
            this.navigationLabel.Text = "navigationLabel";
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 45);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(640, 395);
            // 
            // LoginLabel
            // 
            this.LoginLabel.BackColor = System.Drawing.Color.Black;
            this.LoginLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.LoginLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LoginLabel.ForeColor = System.Drawing.Color.White;
            this.LoginLabel.Location = new System.Drawing.Point(0, 25);
            this.LoginLabel.Name = "LoginLabel";
            this.LoginLabel.Size = new System.Drawing.Size(640, 20);
            this.LoginLabel.Text = "Uživatel:";
            this.LoginLabel.Visible = false;
            // 
            // mobileDeviceBar
            // 
            this.mobileDeviceBar.AlphaNotification = true;
            this.mobileDeviceBar.AltNotification = false;
            this.mobileDeviceBar.BackColor = System.Drawing.Color.Black;
            this.mobileDeviceBar.BackgroundColor = System.Drawing.Color.Black;
            this.mobileDeviceBar.CtrlNotification = false;
            this.mobileDeviceBar.DateTimeFormat = MobileDeviceBar.DateTimeFormatType.Time;
            this.mobileDeviceBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.mobileDeviceBar.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.mobileDeviceBar.FuncNotification = true;
            this.mobileDeviceBar.KeyboardNotifyFormat = MobileDeviceBar.KeyboardNotifyFormatType.Short;
            this.mobileDeviceBar.Location = new System.Drawing.Point(469, 0);
            this.mobileDeviceBar.LowerBatteryValue = 20;
            this.mobileDeviceBar.LowestBatteryValue = 10;
            this.mobileDeviceBar.Name = "mobileDeviceBar";
            this.mobileDeviceBar.RefreshTimePeriod = 5;
            this.mobileDeviceBar.ShiftNotification = false;
            this.mobileDeviceBar.ShowKeyboard = false;
            this.mobileDeviceBar.ShowWiFi = false;
            this.mobileDeviceBar.Size = new System.Drawing.Size(171, 25);
            this.mobileDeviceBar.TabIndex = 4;
            this.mobileDeviceBar.TextColor = System.Drawing.Color.White;
            // 
            // BaseMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.LoginLabel);
            this.Controls.Add(this.navigationPanel);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "BaseMainForm";
            this.Text = "Melnenor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BaseMainForm_Load);
            this.Closed += new System.EventHandler(this.BaseMainForm_Closed);
            this.Activated += new System.EventHandler(this.BaseMainForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BaseMainForm_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BaseMainForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BaseMainForm_KeyUp);
            this.Resize += new System.EventHandler(this.BaseMainForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseMainForm_KeyDown);
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            this.navigationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel navigationPanel;
        private Resco.Controls.OutlookControls.ImageButton okButton;
        private Resco.Controls.OutlookControls.ImageButton backButton;
        private Resco.Controls.OutlookControls.ImageButton toolButton;
        private Resco.Controls.OutlookControls.ImageButton toolButton2;
        /// <summary>
        /// Its Tick handler re-arms the scanner's toggle trigger; InitializeScanner overrides the
        /// designer interval from ContinuousTimer.
        /// </summary>
        private System.Windows.Forms.Timer ScannerTimer;
        private MobileDeviceBar.MobileDeviceBar mobileDeviceBar;
        private System.Windows.Forms.Label navigationLabel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label LoginLabel;

        /// <summary>
        /// A single static logger is shared by every form instance; Load, Closing and image loading
        /// write to it.
        /// </summary>
        private static readonly ILog logger = Logging.GetLogger(typeof(BaseMainForm));
    }
}
