using JalmeTro.MobileForms.Common;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Interface to the ui control form.
    /// </summary>
    public interface INavigationForm
    {
        /// <summary>
        /// Gets the caption of the page.
        /// </summary>
        /// <value>Page caption.</value>
        string PageCaption
        {
            get;
        }

        /// <summary>
        /// Gets the name of the page.
        /// </summary>
        /// <value>Page name.</value>
        string PageName
        {
            // A false result from InitControl stops navigation, so the form should check its
            // context there before any state is shown.
            get;
        }
        
        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="context">Context to use.</param>
        /// <returns>True if successfull. False will not navigate to page.</returns>
        bool InitControl(Context context);

        /// <summary>
        /// Clears the control.
        /// </summary>
        void ClearControl();

        /// <summary>
        /// This method is called every time any button pressed.
        /// </summary>
        /// <param name="button">Button pressed.</param>
        void ButtonPressed(ControlButton button);
    }
}
