using JalmeTro.MobileLibrary;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// This constant enum lists the ScanStatus of the mobile form.
    /// </summary>
    public enum ScanStatus
    {
        /// <summary>
        /// Represents Enabled scanning.
        /// </summary>
        enabled = 0, 
        
        /// <summary>
        /// Represents Disabled scanning.
        /// </summary>
        disabled = 1, 

        /// <summary>
        /// Represents Continuous scanning.
        /// </summary>
        continuous = 2 
    }

    /// <summary>
    /// This delegate represent method that will handle ScanStatusHandler event.
    /// </summary>
    /// <param name="status">The scan status (enum <see cref="ScanStatus"/> values enabled, disabled, continuous) to enumerate.</param>
    public delegate void ScanStatusHandler(ScanStatus status);

    /// <summary>
    /// Control that support scanning should implement this interface
    /// </summary>
    public interface IScanControl
    {
        /// <summary>
        /// Enter in scan event.
        /// </summary>
        /// <param name="data">get whole <see cref="BarcodeScannerEventArgs"/> data </param>
        /// <returns>Return current state of control.</returns>
        ScanStatus ScanEvent(BarcodeScannerEventArgs data);

        /// <summary>
        /// Event that control send when go to Tenkey state or back to scanning state.
        /// </summary>
        event ScanStatusHandler ScanStatusEvent;

        /// <summary>
        /// Return status of control in init
        /// </summary>
        ScanStatus InitStatus
        {
            // Read at initialisation to set the scanner state before the first scan arrives.
            get;
        }
    }
}
