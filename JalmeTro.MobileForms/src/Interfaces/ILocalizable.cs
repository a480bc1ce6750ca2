namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Control that supports localized labels should implement this interface.
    /// </summary>
    public interface ILocalizable
    {
        /// <summary>
        /// Sets the labels.
        /// </summary>
        void SetLabels();
    }
}
