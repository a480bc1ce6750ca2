/*
 * Implements a Windows Forms user control that draws a one-row status bar for a handheld: battery
 * level and AC/DC source, Wi-Fi signal quality, the state of the Alpha, Func, Shift, Ctrl and Alt
 * keys, a keyboard icon and the current date or time. On Windows CE the constructor gets the
 * power, keypad, MT2000 key notifier and WLAN objects through lazy properties and subscribes
 * handlers to their events. It keeps those handler delegates in fields so ReleaseDevices can
 * remove the same instances when the control is disposed. Battery events pass through
 * InvokeUpdateBatteryMethod, which queues UpdateBatteryMethod on the UI thread, and key events
 * reach the key helper objects through RefreshState together with the current format, notification
 * flag and colors. A Forms timer redraws the time label, and the public property setters write
 * straight onto child controls, so the controls must exist before those setters run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using WiFiRadio = MobileDeviceBar.WLAN;

namespace MobileDeviceBar
{
    /// <summary>
    /// The status bar control; its child controls are created in InitializeComponent, and every
    /// constructor step after that relies on them already existing.
    /// </summary>
    public class MobileDeviceBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Same value that GetOemInfo passes as the uiAction argument when it reads the OEM info
        /// string.
        /// </summary>
        private const int SPI_GETOEMINFO = 258;

        /// <summary>
        /// Windows CE system call; pvParam is passed as a preallocated string that the call fills
        /// in, and the return value is ignored by GetOemInfo.
        /// </summary>
        [DllImport("coredll.dll")] 
        private static extern int SystemParametersInfo(int uiAction, int uiParam, string pvParam, int fWinIni);

        #region Properties

        //Help properties
        public static bool IsWinCEDevice;
        /// <summary>
        /// Signature matches the power event handler, so UpdateBatteryMethod can be queued with
        /// BeginInvoke and the original sender and PowerInfo passed as the argument array.
        /// </summary>
        public delegate void UpdateBattery(object sender, SymbolPower.PowerManagement.PowerInfo e);
        /// <summary>
        /// Assigned only on Windows CE in the constructor; InvokeUpdateBatteryMethod hands this
        /// delegate to BeginInvoke.
        /// </summary>
        public UpdateBattery delegateUpdateBattery;
        /// <summary>
        /// The handler delegates below are kept so ReleaseDevices removes exactly the instances
        /// that were added.
        /// </summary>
        private SymbolPower.PowerManagementEventHandler batteryHandler;
        private Symbol.Keyboard.KeyPad.KeyboardEventHandler alphaNotifyHandler;
        private Symbol.Keyboard.KeyPad.KeyboardEventHandler keyStateNotifyHandler;
        private EventHandler keyNotifierNotifyHandler;

        /// <summary>
        /// Backing field for Power; stays null until the property is first read.
        /// </summary>
        private SymbolPower.PowerManagement power;
        /// <summary>
        /// Lazily fetches the shared power manager instance on first access, so later reads,
        /// including those in ReleaseDevices, reuse the same object.
        /// </summary>
        private SymbolPower.PowerManagement Power
        {
            get
            {
                if (power == null)
                {
                    power = SymbolPower.PowerManager.getInstance();
                }
                return power;
            }
        }

        /// <summary>
        /// Backing field read directly by the key handlers and ReleaseDevices, which test it for
        /// null instead of going through the property.
        /// </summary>
        private Symbol.Keyboard.KeyPad keyBoard;
        /// <summary>
        /// Lazily fetches the shared keypad instance the first time it is read.
        /// </summary>
        private Symbol.Keyboard.KeyPad KeyBoard
        {
            get
            {
                if (keyBoard == null)
                {
                    keyBoard = SymbolKeyboard.KeyBoardManager.getInstance();
                }
                return keyBoard;
            }
        }

        private Symbol.MT2000.Utils.KeyStateNotifier keyNotifierMT2000;
        /// <summary>
        /// Returns a notifier only on MT2000-class devices and null everywhere else, so every
        /// caller must be prepared for null.
        /// </summary>
        private Symbol.MT2000.Utils.KeyStateNotifier KeyNotifierMT2000
        {
            get
            {
                // The && short-circuit keeps GetOemInfo, and with it the coredll call, from
                // running off Windows CE; on CE the OEM string is read again on every access, e.g.
                // "xx-MT2090" upper-cased contains "MT20" and passes.
                if (Environment.OSVersion.Platform == PlatformID.WinCE && GetOemInfo().ToUpper().Contains("MT20"))
                {
                    if (keyNotifierMT2000 == null)
                    {
                        keyNotifierMT2000 = new Symbol.MT2000.Utils.KeyStateNotifier();
                    }
                    return keyNotifierMT2000;
                }
                return null;
            }
        }

        private Symbol.Fusion.WLAN.WLAN wifi;
        /// <summary>
        /// Lazily fetches the WLAN object through the WiFiRadio alias, which refers to
        /// MobileDeviceBar.WLAN.
        /// </summary>
        private Symbol.Fusion.WLAN.WLAN Wifi
        {
            get
            {
                if (wifi == null)
                {
                    wifi = WiFiRadio.RadioManager.getInstance();
                }
                return wifi;
            }
        }

        //Battery
        private int lowestBatteryValue = 10;
        /// <summary>
        /// Designers only serialize values that differ from this default, so keep it equal to the
        /// field initializer.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int LowestBatteryValue
        {
            // Threshold at or below which the battery bar turns red; it is read only on the next
            // battery status message, so changing it does not recolor the bar immediately.
            set
            {
                lowestBatteryValue = value;
            }
            get
            {
                return lowestBatteryValue;
            }
        }

        private int lowerBatteryValue = 20;
        [System.ComponentModel.DefaultValueAttribute(20)]
        public int LowerBatteryValue
        {
            // Upper end of the gold band: values above LowestBatteryValue and up to this one are
            // gold, and everything higher is green.
            set
            {
                lowerBatteryValue = value;
            }
            get
            {
                return lowerBatteryValue;
            }
        }

        //Colors
        private Color textColor = Color.Black;
        [System.ComponentModel.DefaultValueAttribute("Black")]
        public Color TextColor
        {
            // Updates the stored color and every text label, and later key refreshes pass this
            // color on to RefreshState; the child labels must exist, so this setter is only valid
            // after InitializeComponent.
            set
            {
                textColor = value;
                PowerTypeLabel.ForeColor = textColor;
                AlphaKeyLabel.ForeColor = textColor;
                FuncKeyLabel.ForeColor = textColor;
                ShiftKeyLabel.ForeColor = textColor;
                CtrlKeyLabel.ForeColor = textColor;
                AltKeyLabel.ForeColor = textColor;
                TimeLabel.ForeColor = textColor;
            }
            get
            {
                return textColor;
            }
        }

        private Color backgroundColor = Color.White;
        [System.ComponentModel.DefaultValueAttribute("White")]
        public Color BackgroundColor
        {
            // Sets the control and key and time labels; this.BackColor is what the key
            // RefreshState calls receive, so key highlight colors follow this value.
            set
            {
                backgroundColor = value;
                this.BackColor = backgroundColor;
                AlphaKeyLabel.BackColor = backgroundColor;
                FuncKeyLabel.BackColor = backgroundColor;
                ShiftKeyLabel.BackColor = backgroundColor;
                CtrlKeyLabel.BackColor = backgroundColor;
                AltKeyLabel.BackColor = backgroundColor;
                TimeLabel.BackColor = backgroundColor;
            }
            get
            {
                return backgroundColor;
            }
        }

        //DateTime
        private DateTimeFormatType dateTimeFormat = DateTimeFormatType.DateTime;
        [System.ComponentModel.DefaultValueAttribute(DateTimeFormatType.DateTime)]
        public DateTimeFormatType DateTimeFormat
        {
            // Redraws the label at once. It does not start or stop UpdateTimer, so choosing None
            // after construction leaves the timer running and each tick writes an empty string.
            set
            {
                dateTimeFormat = value;
                ChangeTimeFormat();
            }
            get
            {
                return dateTimeFormat;
            }
        }

        private int refreshTimePeriod = 5;
        [System.ComponentModel.DefaultValueAttribute(5)]
        public int RefreshTimePeriod
        {
            // The property is in seconds and the timer in milliseconds: 5 becomes 5000, which
            // matches the interval the designer sets.
            set
            {
                refreshTimePeriod = value;
                UpdateTimer.Interval = value * 1000;
            }
            get
            {
                return refreshTimePeriod;
            }
        }

        //KeyBoard
        private KeyboardNotifyFormatType keyboardNotifyFormat;
        [System.ComponentModel.DefaultValueAttribute(KeyboardNotifyFormatType.Full)]
        public KeyboardNotifyFormatType KeyboardNotifyFormat
        {
            // Stores the format and then re-applies each key's current State with it, so all five
            // labels switch format without waiting for a key event.
            set
            {
                keyboardNotifyFormat = value;

                //Set new notification types on all keyboard labels
                alphaKey.RefreshState(alphaKey.State, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
                funcKey.RefreshState(funcKey.State, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
                shiftKey.RefreshState(shiftKey.State, keyboardNotifyFormat, shiftNotification, this.BackColor, textColor);
                ctrlKey.RefreshState(ctrlKey.State, keyboardNotifyFormat, ctrlNotification, this.BackColor, textColor);
                altKey.RefreshState(altKey.State, keyboardNotifyFormat, altNotification, this.BackColor, textColor);
            }
            get
            {
                return keyboardNotifyFormat;
            }
        }

        /// <summary>
        /// Helper that owns AlphaKeyLabel and remembers its last KeyState; it is created in the
        /// constructor after the device hooks.
        /// </summary>
        private AlphaKey alphaKey;
        private bool alphaNotification = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AlphaNotification
        {
            // The helper must already exist when this runs, which is why the constructor creates
            // the key objects before assigning the notification properties.
            set
            {
                alphaNotification = value;
                alphaKey.RefreshState(alphaKey.State, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
            }
            get
            {
                return alphaNotification;
            }
        }

        private FuncKey funcKey;
        private bool funcNotification = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool FuncNotification
        {
            set
            {                
                funcNotification = value;
                funcKey.RefreshState(funcKey.State, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
            }
            get
            {
                return funcNotification;
            }
        }

        private ShiftKey shiftKey;
        private bool shiftNotification = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ShiftNotification
        {
            set
            {
                shiftNotification = value;
                shiftKey.RefreshState(shiftKey.State, keyboardNotifyFormat, shiftNotification, this.BackColor, textColor);
            }
            get
            {
                return shiftNotification;
            }
        }

        private CtrlKey ctrlKey;
        private bool ctrlNotification = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CtrlNotification
        {
            set
            {
                ctrlNotification = value;
                ctrlKey.RefreshState(ctrlKey.State, keyboardNotifyFormat, ctrlNotification, this.BackColor, textColor);
            }
            get
            {
                return ctrlNotification;
            }
        }

        private AltKey altKey;
        private bool altNotification = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AltNotification
        {
            set
            {
                altNotification = value;
                altKey.RefreshState(altKey.State, keyboardNotifyFormat, altNotification, this.BackColor, textColor);
            }
            get
            {
                return altNotification;
            }
        }

        //ShowKeyboard
        private bool showKeyboard = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ShowKeyboard
        {
            // The picture box is left-docked, so dropping the width to 0 as well as hiding it lets
            // the controls beside it close the gap; 32 matches its designer width.
            set
            {
                showKeyboard = value;
                KeyboardPictureBox.Visible = value;
                KeyboardPictureBox.Width = (value) ? 32 : 0;
            }
            get
            {
                return showKeyboard;
            }
        }
        /// <summary>
        /// Raised with true from KeyboardPictureBox_Click, and only when something is subscribed.
        /// </summary>
        public event SymbolKeyboard.ShowKeyboardHandler ShowKeyboardEvent;

        //ShowWifi
        private bool showWiFi = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ShowWiFi
        {
            // Same collapse technique as ShowKeyboard; 60 is the bar's designer width.
            set
            {
                showWiFi = value;
                wifiProgressBar.Visible = value;
                wifiProgressBar.Width = (value) ? 60 : 0;
            }
            get
            {
                return showWiFi;
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MobileDeviceBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //Nastaveni zakladnich vlastnosti
            IsWinCEDevice = (Environment.OSVersion.Platform == PlatformID.WinCE);

            // All device hooks are tried only on Windows CE; on other platforms the bar shows only
            // the labels, the colors and the time.
            if (IsWinCEDevice)
            {
                //Nastaveni eventu zjistujicich zmeny baterie
                delegateUpdateBattery = new UpdateBattery(UpdateBatteryMethod);
                // Notifications are enabled before the handler is attached, and the handler only
                // forwards to the UI thread through BeginInvoke.
                Power.EnableNotifications();
                batteryHandler = new SymbolPower.PowerManagementEventHandler(InvokeUpdateBatteryMethod);
                Power.PowerNotify += batteryHandler;

                //Nastaveni eventu zjistujicich zmeny klaves
                if (KeyBoard != null)
                {
                    try
                    {
                        alphaNotifyHandler = new Symbol.Keyboard.KeyPad.KeyboardEventHandler(keypad_AlphaNotify);
                        // Subscribing through the keyBoard field is valid because the KeyBoard
                        // getter on the line above has just filled it; any failure is swallowed
                        // and leaves the key labels without keypad updates.
                        keyBoard.AlphaNotify += alphaNotifyHandler;
                        keyStateNotifyHandler = new Symbol.Keyboard.KeyPad.KeyboardEventHandler(keypad_KeyStateNotify);
                        keyBoard.KeyStateNotify += keyStateNotifyHandler;
                    }
                    catch
                    {
                    }
                }

                //Nastaveni klavesnice MT2000
                try
                {
                    // On devices that are not MT2000 the property returns null, so the += below
                    // throws and the empty catch skips the rest of this block.
                    keyNotifierNotifyHandler = new EventHandler(keyNotifierMT2000_Notify);
                    KeyNotifierMT2000.KeyStateChanged += keyNotifierNotifyHandler;
                    // The initial Alpha state comes from the Orange flag: set maps to Once and
                    // clear maps to Default, the same mapping keyNotifierMT2000_Notify uses.
                    if (KeyNotifierMT2000.Orange)
                    {
                        alphaKey.RefreshState(KeyState.Once, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
                    }
                    else
                    {
                        alphaKey.RefreshState(KeyState.Default, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
                    }
                }
                catch
                {
                }

                // Register for Radio Manager events
                if (Wifi != null && Wifi.Adapters.Length > 0)
                {
                    // Only the first adapter is watched; with no adapters the bar keeps its
                    // designer value of 50.
                    Wifi.Adapters[0].SignalQualityChanged += new Symbol.Fusion.WLAN.Adapter.SignalQualityHandler(MobileDeviceBar_SignalQualityChanged);
                }
            }

            //Naplneni labelu
            alphaKey = new AlphaKey(AlphaKeyLabel);
            // Each helper is given the label it manages; the property assignments below depend on
            // these objects existing.
            funcKey = new FuncKey(FuncKeyLabel);
            shiftKey = new ShiftKey(ShiftKeyLabel);
            ctrlKey = new CtrlKey(CtrlKeyLabel);
            altKey = new AltKey(AltKeyLabel);

            //Nastaveni zakladnich vlastnosti
            TextColor = textColor;
            // Re-assigning the properties to their own field values runs their setters, which
            // pushes the defaults onto the child controls.
            BackgroundColor = backgroundColor;
            AlphaNotification = alphaNotification;
            FuncNotification = funcNotification;
            ShiftNotification = shiftNotification;
            CtrlNotification = ctrlNotification;
            AltNotification = altNotification;
            // Clears the designer placeholder text before ChangeTimeFormat fills in the real
            // value.
            TimeLabel.Text = string.Empty;
            ChangeTimeFormat();
            // The timer is enabled only here, based on the format at construction time; with the
            // default DateTime format it starts ticking.
            if (dateTimeFormat != DateTimeFormatType.None)
            {
                UpdateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Maps the adapter's signal quality range onto the bar in steps of 20, from Excellent at
        /// 100 down to Lost at 0.
        /// </summary>
        void MobileDeviceBar_SignalQualityChanged(object sender, Symbol.Fusion.WLAN.StatusChangeArgs e)
        {
            // A range not listed below leaves the previous value in place, but the color is still
            // recomputed from it.
            switch (e.SignalQuality)
            {
                case Symbol.Fusion.WLAN.Adapter.SignalQualityRange.Excellent:
                    {
                        wifiProgressBar.Value = 100;
                        break;
                    }
                case Symbol.Fusion.WLAN.Adapter.SignalQualityRange.VeryGood:
                    {
                        wifiProgressBar.Value = 80;
                        break;
                    }
                case Symbol.Fusion.WLAN.Adapter.SignalQualityRange.Good:
                    {
                        wifiProgressBar.Value = 60;
                        break;
                    }
                case Symbol.Fusion.WLAN.Adapter.SignalQualityRange.Low:
                    {
                        wifiProgressBar.Value = 40;
                        break;
                    }
                case Symbol.Fusion.WLAN.Adapter.SignalQualityRange.VeryLow:
                    {
                        wifiProgressBar.Value = 20;
                        break;
                    }
                case Symbol.Fusion.WLAN.Adapter.SignalQualityRange.Lost:
                    {
                        wifiProgressBar.Value = 0;
                        break;
                    }
            }
            
            //Change background color of progress bar
            if (wifiProgressBar.Value <= 20)
            {
                wifiProgressBar.BarColor = Color.Red;
            }
            else if ((wifiProgressBar.Value > 20) && (wifiProgressBar.Value <= 40))
            {
                wifiProgressBar.BarColor = Color.Gold;
            }
            else
            {
                wifiProgressBar.BarColor = Color.LimeGreen;
            }
        }

        /// <summary>
        /// Destruktor: releases the devices; Dispose(bool) runs it however the control is disposed.
        /// </summary>
        void ReleaseDevices()
        {
            // Only Windows CE registered anything, so on other platforms nothing is released.
            if (IsWinCEDevice)
            {
                // Removes the same delegate instance the constructor added, then deregisters from
                // the power manager.
                Power.PowerNotify -= batteryHandler;
                SymbolPower.PowerManager.Deregister();

                //Deregister from Radio Manager
                try
                {
                    // A new delegate over the same target and method compares equal, so this
                    // removes the one added in the constructor; any exception here, including a
                    // null Wifi, skips Deregister through the empty catch.
                    if (Wifi.Adapters.Length > 0)
                        Wifi.Adapters[0].SignalQualityChanged -= new Symbol.Fusion.WLAN.Adapter.SignalQualityHandler(MobileDeviceBar_SignalQualityChanged);
                    WiFiRadio.RadioManager.Deregister();
                }
                catch
                {
                }

                // Checks the field rather than the property, so reading the keypad here never
                // creates a new instance.
                if (keyBoard != null)
                {
                    try
                    {
                        keyBoard.AlphaNotify -= alphaNotifyHandler;
                        keyBoard.KeyStateNotify -= keyStateNotifyHandler;
                    }
                    catch
                    {
                    }
                    // Runs even when unsubscribing threw, because it sits outside the inner try.
                    SymbolKeyboard.KeyBoardManager.Deregister();
                }

                // Non-null only when the getter created a notifier, which happens only on MT20
                // devices; the property read below returns that same object.
                if (keyNotifierMT2000 != null)
                {
                    try
                    {
                        KeyNotifierMT2000.KeyStateChanged -= keyNotifierNotifyHandler;
                        keyNotifierMT2000.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Invoke udalosti zmen stavu baterie
        /// </summary>
        private void InvokeUpdateBatteryMethod(object sender, SymbolPower.PowerManagement.PowerInfo e)
        {
            // Power events can arrive off the UI thread, so the update is queued instead of
            // touching controls here; BeginInvoke returns without waiting.
            try
            {
                //Uses BeginInvoke to run the update on the UI thread
                BeginInvoke(delegateUpdateBattery, new object[] { sender, e });
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Zmena stavu baterie
        /// </summary>
        private void UpdateBatteryMethod(object sender, SymbolPower.PowerManagement.PowerInfo e)
        {
            // Only Status messages change the display; every other message type is ignored.
            if (e.Message == SymbolPower.PowerManagement.MessageTypes.Status)
            {
                // On AC the bar is hidden but its value and color are still updated, so it is
                // current when the device goes back to battery.
                if (e.ACLineStatus == SymbolPower.PowerManagement.ACLineStatus.OnLine)
                {
                    PowerTypeLabel.Text = "AC";
                    BatteryProgressBar.Visible = false;
                }
                else
                {
                    PowerTypeLabel.Text = "DC:";
                    BatteryProgressBar.Visible = true;
                }
                // The percent is not clamped to the bar's range.
                BatteryProgressBar.Value = e.BatteryLifePercent;

                //Change background progress bar
                if (BatteryProgressBar.Value <= lowestBatteryValue)
                {
                    BatteryProgressBar.BarColor = Color.Red;
                }
                else if ((BatteryProgressBar.Value > lowestBatteryValue) && (BatteryProgressBar.Value <= lowerBatteryValue))
                {
                    BatteryProgressBar.BarColor = Color.Gold;
                }
                else
                {
                    BatteryProgressBar.BarColor = Color.LimeGreen;
                }
            }
        }

        /// <summary>
        /// Zmena zobrazeni aktualniho data/casu podle zvolene moznosti
        /// </summary>
        private void ChangeTimeFormat()
        {
            // Reads DateTime.Now on each call; for example 9:05 on 3 March 2024 prints "03.03.2024
            // 09:05" in the DateTime format, and None or any other value clears the label.
            switch(dateTimeFormat)
            {
                case DateTimeFormatType.Date:
                    {
                        TimeLabel.Text = DateTime.Now.ToString("dd.MM.yyyy");
                        break;
                    }
                case DateTimeFormatType.Time:
                    {
                        TimeLabel.Text = DateTime.Now.ToString("HH:mm");
                        break;
                    }
                case DateTimeFormatType.DateTime:
                    {
                        TimeLabel.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
                        break;
                    }
                default:
                    {
                        TimeLabel.Text = string.Empty;
                        break;
                    }
            }
        }
        #region Udalosti

        /// <summary>
        /// Zmena aktualniho casu
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // Runs every RefreshTimePeriod seconds; with the Time format the minute shown can lag
            // by up to one interval.
            ChangeTimeFormat();
        }

        /// <summary>
        /// Zmena stavu klavesnice Alpha
        /// </summary>
        private void keypad_AlphaNotify(object sender, Symbol.Keyboard.KeyboardEventArgs e)
        {
            // The keypad field is null if the keypad was never obtained, and then the event is
            // ignored.
            if (keyBoard != null)
            {
                // AlphaMode on is shown as Once, never Toggle; off is Default.
                if (keyBoard.AlphaMode)
                {
                    alphaKey.RefreshState(KeyState.Once, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
                }
                else
                {
                    alphaKey.RefreshState(KeyState.Default, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
                }
            }
        }

        /// <summary>
        /// Zmena stavu ostatnich klaves
        /// </summary>
        private void keypad_KeyStateNotify(object sender, Symbol.Keyboard.KeyboardEventArgs e)
        {
            //FUNC
            if ((e.KeyState & 128) != 0)
            {
                // Any value with bit 128 set that is not listed falls to Default; e.g. 32897
                // (32768 + 129) is Toggle and 129 is Once.
                switch (e.KeyState)
                {
                    // These values also carry bit 2, so Shift is shown as Once here; 131 is 128 +
                    // 2 + 1 and 32899 is 32768 + 131.
                    case 131:
                    case 32899:
                        {
                            funcKey.RefreshState(KeyState.Once, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
                            shiftKey.RefreshState(KeyState.Once, keyboardNotifyFormat, shiftNotification, this.BackColor, textColor);
                            break;
                        }
                    case 129:
                    case 133:
                    case 32901:
                        {
                            funcKey.RefreshState(KeyState.Once, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
                            break;
                        }
                    case 32897:
                        {
                            funcKey.RefreshState(KeyState.Toggle, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
                            break;
                        }
                    default:
                        {
                            funcKey.RefreshState(KeyState.Default, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
                            break;
                        }
                }
            }
            else
            {
                funcKey.RefreshState(KeyState.Default, keyboardNotifyFormat, funcNotification, this.BackColor, textColor);
            }

            //SHIFT
            if ((e.KeyState & 2) != 0)
            {
                // This switch has no default: a value with bit 2 set that is neither 3 nor 32771,
                // such as 131, leaves the Shift label as already set, here Once from the Func
                // section.
                switch (e.KeyState)
                {
                    case 3:
                        {
                            shiftKey.RefreshState(KeyState.Once, keyboardNotifyFormat, shiftNotification, this.BackColor, textColor);
                            break;
                        }
                    case 32771:
                        {
                            shiftKey.RefreshState(KeyState.Toggle, keyboardNotifyFormat, shiftNotification, this.BackColor, textColor);
                            break;
                        }
                }
            }
            else
            {
                shiftKey.RefreshState(KeyState.Default, keyboardNotifyFormat, shiftNotification, this.BackColor, textColor);
            }

            //CTRL
            if ((e.KeyState & 4) != 0)
            {
                // Ctrl and Alt have no Toggle state; only the single bit is checked.
                ctrlKey.RefreshState(KeyState.Once, keyboardNotifyFormat, ctrlNotification, this.BackColor, textColor);
            }
            else
            {
                ctrlKey.RefreshState(KeyState.Default, keyboardNotifyFormat, ctrlNotification, this.BackColor, textColor);
            }

            //ALT
            if ((e.KeyState & 8) != 0)
            {
                altKey.RefreshState(KeyState.Once, keyboardNotifyFormat, altNotification, this.BackColor, textColor);
            }
            else
            {
                altKey.RefreshState(KeyState.Default, keyboardNotifyFormat, altNotification, this.BackColor, textColor);
            }
        }

        /// <summary>
        /// Zmena stavu klavesy MT2000
        /// </summary>
        void keyNotifierMT2000_Notify(object sender, EventArgs e)
        {
            // The sender is cast to the notifier type, so this handler only works when attached to
            // a KeyStateNotifier; the Orange flag maps the same way as in the constructor.
            if (((Symbol.MT2000.Utils.KeyStateNotifier)sender).Orange)
            {
                alphaKey.RefreshState(KeyState.Once, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
            }
            else
            {
                alphaKey.RefreshState(KeyState.Default, keyboardNotifyFormat, alphaNotification, this.BackColor, textColor);
            }
        }

        /// <summary>
        /// Zobrazit soft klavesnici
        /// </summary>
        private void KeyboardPictureBox_Click(object sender, EventArgs e)
        {
            // The null check avoids a NullReferenceException when nobody has subscribed.
            if (ShowKeyboardEvent != null)
            {
                ShowKeyboardEvent(true);
            }
        }

        #endregion

        /// <summary>
        /// Builds a 50-character buffer that the system call fills, then keeps the text before the
        /// first null character.
        /// </summary>
        static string GetOemInfo()
        {
            string oemInfo = new string(' ', 50);
            SystemParametersInfo(258, 50, oemInfo, 0);
            oemInfo = oemInfo.Substring(0, oemInfo.IndexOf('\0'));
            return oemInfo;
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer sets a 5000 ms interval and wires Tick to UpdateTimer_Tick, and
        /// RefreshTimePeriod overwrites that interval.
        /// </summary>
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Label AltKeyLabel;
        private System.Windows.Forms.Label CtrlKeyLabel;
        private System.Windows.Forms.Label ShiftKeyLabel;
        private System.Windows.Forms.Label FuncKeyLabel;
        private System.Windows.Forms.Label AlphaKeyLabel;
        /// <summary>
        /// Third-party progress bar; its Value is assigned directly from battery percent and
        /// BarColor is recolored on each status message.
        /// </summary>
        private Resco.Controls.ProgressBar.ProgressBar BatteryProgressBar;
        private System.Windows.Forms.Label PowerTypeLabel;
        private Resco.Controls.ProgressBar.ProgressBar wifiProgressBar;
        private System.Windows.Forms.PictureBox KeyboardPictureBox;
        /// <summary>
        /// Going by the designer Locations, the left-docked controls run keyboard icon, Wi-Fi bar,
        /// power label, battery bar, Alpha, Func, Shift, Ctrl, Alt, with the time label docked
        /// right.
        /// </summary>
        private System.Windows.Forms.Label TimeLabel;

        #region Zbytecny kod generovany Designerem

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// Device unhooking happens in ReleaseDevices above.
			if( disposing )
				ReleaseDevices();
			// ReleaseDevices runs only when disposing is true, before the components and the base
			// control are disposed; finalization alone does not unhook the devices.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
        }

		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileDeviceBar));
            this.UpdateTimer = new System.Windows.Forms.Timer();
            this.AltKeyLabel = new System.Windows.Forms.Label();
            this.CtrlKeyLabel = new System.Windows.Forms.Label();
            this.ShiftKeyLabel = new System.Windows.Forms.Label();
            this.FuncKeyLabel = new System.Windows.Forms.Label();
            this.AlphaKeyLabel = new System.Windows.Forms.Label();
            this.BatteryProgressBar = new Resco.Controls.ProgressBar.ProgressBar();
            this.PowerTypeLabel = new System.Windows.Forms.Label();
            this.wifiProgressBar = new Resco.Controls.ProgressBar.ProgressBar();
            this.KeyboardPictureBox = new System.Windows.Forms.PictureBox();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 5000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // AltKeyLabel
            // 
            this.AltKeyLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.AltKeyLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.AltKeyLabel.Location = new System.Drawing.Point(357, 0);
            this.AltKeyLabel.Name = "AltKeyLabel";
            this.AltKeyLabel.Size = new System.Drawing.Size(30, 20);
            this.AltKeyLabel.Text = "Alt";
            this.AltKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CtrlKeyLabel
            // 
            this.CtrlKeyLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.CtrlKeyLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.CtrlKeyLabel.Location = new System.Drawing.Point(322, 0);
            this.CtrlKeyLabel.Name = "CtrlKeyLabel";
            this.CtrlKeyLabel.Size = new System.Drawing.Size(35, 20);
            this.CtrlKeyLabel.Text = "Ctrl";
            this.CtrlKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ShiftKeyLabel
            // 
            this.ShiftKeyLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ShiftKeyLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.ShiftKeyLabel.Location = new System.Drawing.Point(277, 0);
            this.ShiftKeyLabel.Name = "ShiftKeyLabel";
            this.ShiftKeyLabel.Size = new System.Drawing.Size(45, 20);
            this.ShiftKeyLabel.Text = "Shift";
            this.ShiftKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FuncKeyLabel
            // 
            this.FuncKeyLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.FuncKeyLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.FuncKeyLabel.Location = new System.Drawing.Point(234, 0);
            this.FuncKeyLabel.Name = "FuncKeyLabel";
            this.FuncKeyLabel.Size = new System.Drawing.Size(43, 20);
            this.FuncKeyLabel.Text = "Func";
            this.FuncKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AlphaKeyLabel
            // 
            this.AlphaKeyLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.AlphaKeyLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.AlphaKeyLabel.Location = new System.Drawing.Point(185, 0);
            this.AlphaKeyLabel.Name = "AlphaKeyLabel";
            this.AlphaKeyLabel.Size = new System.Drawing.Size(49, 20);
            this.AlphaKeyLabel.Text = "Alpha";
            this.AlphaKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BatteryProgressBar
            // 
            this.BatteryProgressBar.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.BatteryProgressBar.BarColor = System.Drawing.Color.LimeGreen;
            this.BatteryProgressBar.BorderStyle = Resco.Controls.ProgressBar.ProgressBarBorderStyle.FlatThin;
            this.BatteryProgressBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.BatteryProgressBar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.BatteryProgressBar.Location = new System.Drawing.Point(125, 0);
            this.BatteryProgressBar.Name = "BatteryProgressBar";
            this.BatteryProgressBar.ShowText = true;
            this.BatteryProgressBar.Size = new System.Drawing.Size(60, 20);
            this.BatteryProgressBar.TabIndex = 41;
            this.BatteryProgressBar.Text = "50%";
            this.BatteryProgressBar.Value = 50;
            // 
            // PowerTypeLabel
            // 
            this.PowerTypeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.PowerTypeLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.PowerTypeLabel.Location = new System.Drawing.Point(92, 0);
            this.PowerTypeLabel.Name = "PowerTypeLabel";
            this.PowerTypeLabel.Size = new System.Drawing.Size(33, 20);
            this.PowerTypeLabel.Text = "DC:";
            this.PowerTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // wifiProgressBar
            // 
            this.wifiProgressBar.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.wifiProgressBar.BarColor = System.Drawing.Color.LimeGreen;
            this.wifiProgressBar.BarStyle = Resco.Controls.ProgressBar.ProgressBarBarStyle.Solid;
            this.wifiProgressBar.BorderStyle = Resco.Controls.ProgressBar.ProgressBarBorderStyle.FlatThin;
            this.wifiProgressBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.wifiProgressBar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wifiProgressBar.Location = new System.Drawing.Point(32, 0);
            this.wifiProgressBar.Name = "wifiProgressBar";
            this.wifiProgressBar.ShowText = true;
            this.wifiProgressBar.Size = new System.Drawing.Size(60, 20);
            this.wifiProgressBar.TabIndex = 43;
            this.wifiProgressBar.Text = "50%";
            this.wifiProgressBar.Value = 50;
            // 
            // KeyboardPictureBox
            // 
            this.KeyboardPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.KeyboardPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("KeyboardPictureBox.Image")));
            this.KeyboardPictureBox.Location = new System.Drawing.Point(0, 0);
            this.KeyboardPictureBox.Name = "KeyboardPictureBox";
            this.KeyboardPictureBox.Size = new System.Drawing.Size(32, 20);
            // 
            // TimeLabel
            // 
            this.TimeLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.TimeLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.TimeLabel.Location = new System.Drawing.Point(310, 0);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(140, 20);
            this.TimeLabel.Text = "[time]";
            this.TimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MobileDeviceBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.AltKeyLabel);
            this.Controls.Add(this.CtrlKeyLabel);
            this.Controls.Add(this.ShiftKeyLabel);
            this.Controls.Add(this.FuncKeyLabel);
            this.Controls.Add(this.AlphaKeyLabel);
            this.Controls.Add(this.BatteryProgressBar);
            this.Controls.Add(this.PowerTypeLabel);
            this.Controls.Add(this.wifiProgressBar);
            this.Controls.Add(this.KeyboardPictureBox);
            this.Controls.Add(this.TimeLabel);
            this.Name = "MobileDeviceBar";
            this.Size = new System.Drawing.Size(450, 20);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
