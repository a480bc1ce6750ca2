/*
 * A Context that also carries whether a Wi-Fi adapter is available and a MAC string for the
 * terminal.
 */
using System.Windows.Forms;
using log4net;
using JalmeTro.MobileForms.Managers;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileLibrary.Notification;
using JalmeTro.MobileLibrary.Sounds;

namespace JalmeTro.MobileForms.Common
{
    public class TerminalInfoContext : Context
    {
        public bool IsWifiAdapterAvailable { get; set; }
        public string MAC { get; set; }
    }
}
