using System;
using System.Collections.Generic;

namespace JalmeTro.MobileLibrary.RFID
{
    public class RFIDTag
    {
        public string Identifier { get; set; }

        public string Data { get; set; }
    }

    public class RFIDScannerEventArgs : EventArgs
    {
        public RFIDScannerEventArgs(List<RFIDTag> data)
        {
            Data = data;
        }

        public List<RFIDTag> Data { get; private set; }
    }

    /// <summary>
    /// An RFID reader: tags read between BeginRFIDScan and EndRFIDScan come in RFIDScan.
    /// </summary>
    public abstract class RFIDScanner
    {
        public delegate void EventHandler();

        public event EventHandler<RFIDScannerEventArgs> RFIDScan;
        public event EventHandler BeginRFIDScan;
        public event EventHandler EndRFIDScan;

        public abstract void Start();

        public abstract void Stop();
    }

    /// <summary>
    /// The device boundary: this library holds no RFID reader driver, so there is none to give.
    /// </summary>
    public static class RFIDScannerFacade
    {
        public static RFIDScanner GetRFIDScanner()
        {
            return null;
        }
    }
}
