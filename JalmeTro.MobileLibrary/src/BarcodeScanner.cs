using System;

namespace JalmeTro.MobileLibrary
{
    public class BarcodeData
    {
        public string Value { get; set; }
    }

    public class BarcodeScannerEventArgs : EventArgs
    {
        public BarcodeScannerEventArgs(string value)
        {
            Data = new BarcodeData { Value = value };
        }

        public BarcodeData Data { get; private set; }
    }

    /// <summary>
    /// A barcode reader: each read code comes in BarcodeScan.
    /// </summary>
    public abstract class BarcodeScanner : IDisposable
    {
        public delegate void BarcodeScanEventHandler(object sender, BarcodeScannerEventArgs e);

        public event BarcodeScanEventHandler BarcodeScan;

        public abstract void Start();

        public abstract void Stop();

        public abstract void Terminate();

        public abstract void SetToggleTrigger(bool toggle);

        public abstract void SetAdaptiveScanning(bool adaptive);

        public abstract void Dispose();
    }

    /// <summary>
    /// The device boundary: this library holds no scanner driver, so there is none to give.
    /// </summary>
    public static class BarcodeScannerFacade
    {
        public static BarcodeScanner GetBarcodeScanner()
        {
            return null;
        }
    }

    /// <summary>
    /// The Windows CE task bar; a PC has none to hide.
    /// </summary>
    public static class Taskbar
    {
        public static void Show(bool visible)
        {
        }
    }
}
