using System;
using JalmeTro.MobileForms.Interfaces;

namespace JalmeTro.MobileForms.Common
{
    /// <summary>
    /// Tells the form host which control button to show or hide and enable or disable.
    /// </summary>
    public class ControlButtonEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the selected button.
        /// </summary>
        /// <value>The selected button.</value>
        public ControlButton SelectedButton
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
        public bool IsVisible
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
        public bool IsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlButtonEventArgs"/> class.
        /// </summary>
        /// <param name="selectedButton">Button to select.</param>
        /// <param name="isVisible">If set to <c>true</c> button is visible.</param>
        /// <param name="isEnabled">If set to <c>true</c> button is enabled.</param>
        public ControlButtonEventArgs(ControlButton selectedButton, bool isVisible, bool isEnabled)
        {
            // Each button change is carried separately, so one event affects a single button.
            this.SelectedButton = selectedButton;    
            this.IsVisible = isVisible;
            this.IsEnabled = isEnabled;
        }
    }
}
