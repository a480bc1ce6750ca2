namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// This constant enum lists the ControlButtons of the mobile form.
    /// </summary>
    public enum ControlButton
    {
        /// <summary>
        /// Represents a Back button.
        /// </summary>
        Back,

        /// <summary>
        /// Represents a Action1 button.
        /// </summary>
        Action1,

        /// <summary>
        /// Represents a Action2 button.
        /// </summary>
        Action2,

        /// <summary>
        /// Represents a Next button.
        /// </summary>
        Next
    }
}
