using JalmeTro.MobileForms.Common;

namespace JalmeTro.MobileForms.Interfaces
{
    /// <summary>
    /// Interface that require sender to implement setting of the control style.
    /// </summary>
    public interface IFormStyleControl
    {
        /// <summary>
        /// Gets the control style.
        /// </summary>
        /// <value>The control style.</value>
        FormStyle ControlStyle { get; }
    }
}
