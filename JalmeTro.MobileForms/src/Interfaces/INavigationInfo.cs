namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// interface to form for extra information on navigation.
    /// </summary>
    public interface INavigationInfo
    {
        /// <summary>
        /// Called when navigated to the page.
        /// </summary>
        void OnNavigatedTo();
    }
}
