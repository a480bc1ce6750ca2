namespace JalmeTro.MobileForms
{
    /// <summary>
    /// State function.
    /// </summary>
    /// <param name="validationFunctionName">
    /// The validation function name.
    /// </param>
    /// <param name="context">
    /// The context.
    /// </param>
    public delegate bool StateFunction(string validationFunctionName, ref StateContext context);
}
