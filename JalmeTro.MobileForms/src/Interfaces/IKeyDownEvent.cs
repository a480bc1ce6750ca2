using System.Windows.Forms;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Interface to catch key press event. Use only if you need form key event level,
    /// Otherwise subscribe to control key event.
    /// </summary>
    public interface IKeyDownEvent
    {
        /// <summary>
        /// Handles specific key event press.
        /// </summary>
        /// <param name="sender">The sender sending the event. This should always be
        /// the control that is subscribed to the key event</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing
        /// the event data regarding the key press.</param>
        void IKeyDownEvent_KeyDown(object sender, KeyEventArgs e);
    }
}
