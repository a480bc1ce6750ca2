namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>Control that support input panel should implement this interface.</summary>
    public interface IInputPanel
    {
        /// <summary>Gets or sets a value indicating whether this <see cref="IInputPanel" /> is enabled.</summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        bool Enabled { get; set; }
    }
}
