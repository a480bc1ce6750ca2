using System.Windows.Forms;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Interface to catch key release event. Use only if you need form level key event,
    /// Otherwise subscribe to control key event.
    /// </summary>
    public interface IKeyUpEvent
    {
        /// <summary>
        /// Handles specific key event release.
        /// </summary>
        /// <param name="sender">The sender sending the event. This should always be
        /// the control that is subscribed to the key event</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing
        /// the event data regarding the key release.</param>
        void IKeyUpEvent_KeyUp(object sender, KeyEventArgs e);
    }
}
