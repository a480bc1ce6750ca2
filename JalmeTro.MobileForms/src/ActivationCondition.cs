namespace JalmeTro.MobileForms
{
    /// <summary>
    /// The activation condition.
    /// </summary>
    public enum ActivationCondition
    {
        /// <summary>
        /// Automatically activate the state.
        /// </summary>
        AutoActivate,

        /// <summary>
        /// User enter the value.
        /// </summary>
        EnterValue,

        /// <summary>
        /// Scan event.
        /// </summary>
        Scanner,

        /// <summary>
        /// Manually activate.
        /// </summary>
        ManualActivate,

        /// <summary>
        /// Key activate.
        /// </summary>
        KeyActivate
    }
}
