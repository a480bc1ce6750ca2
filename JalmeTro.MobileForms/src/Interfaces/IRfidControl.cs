using JalmeTro.MobileLibrary.RFID;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// This enum lists the Rfid status enum.
    /// </summary>
    public enum RfidScanStatus
    {
        /// <summary>
        /// Enabled multi value.
        /// </summary>
        enabledMultiValue = 0,
        
        /// <summary>
        /// Enabled single value.
        /// </summary>
        enabledSingleValue = 1,

        /// <summary>
        /// Disabled.
        /// </summary>
        disabled = 2
    }

    /// <summary>This delegate represent method that will handle <see cref="IRfidControl.RfidScanStatusEvent" /> event.</summary>
    /// <param name="status">The Rfid scan status <see cref="RfidScanStatus" /> to enumerate.</param>
    public delegate void RfidScanStatusHandler(RfidScanStatus status);

    /// <summary>
    /// Control that support RFID scanning should implement this interface
    /// </summary>
    public interface IRfidControl
    {
        /// <summary>
        /// Enter in RFID scan event
        /// </summary>
        /// <param name="data">get whole <see cref="RFIDScannerEventArgs" /> data.</param>
        /// <returns>Return current state of control.</returns>
        RfidScanStatus RfidScanEvent(RFIDScannerEventArgs data);

        /// <summary>
        /// Event that control send when enable RFID scanning status.
        /// </summary>
        event RfidScanStatusHandler RfidScanStatusEvent;

        /// <summary>
        /// Return status of control at the initialization.
        /// </summary>
        RfidScanStatus InitStatus
        {
            // Read when the control is first shown to choose the RFID mode before any event.
            get;
        }
    }
}
