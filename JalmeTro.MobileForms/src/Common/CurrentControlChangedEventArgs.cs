using System;
using JalmeTro.MobileForms.Interfaces;
using System.Windows.Forms;

namespace JalmeTro.MobileForms.Common
{
    /// <summary>
    /// Obsahuje starý a nový INavigationForm pøi zmìnì aktuálního zobrazeného okna.
    /// </summary>
    public class CurrentControlChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Null on the first navigation, because NavigationManager's current control starts unset.
        /// </summary>
        public INavigationForm OriginalControl { get; set; }
        public INavigationForm NewControl { get; set; }

        public CurrentControlChangedEventArgs(INavigationForm originalControl, INavigationForm newControl)
        {
            OriginalControl = originalControl;
            NewControl = newControl;
        }
    }
}
