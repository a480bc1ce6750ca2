using System;
using JalmeTro.MobileForms.Common;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Control that changes the state of the control buttons should implement this interface.
    /// </summary>
    public interface IControlButtonEvent
    {
        /// <summary>
        /// Occurs when the control button change.
        /// </summary>
        event EventHandler<ControlButtonEventArgs> ControlButtonChange;

        /// <summary>
        /// Inits the control buttons.
        /// </summary>
        void InitControlButtons();
    }
}
