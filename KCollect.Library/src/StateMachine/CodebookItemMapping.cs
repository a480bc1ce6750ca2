using System;
using KCollect.Entities;
using KCollect.Context;
using System.Reflection;
using System.Globalization;

namespace KCollect.StateMachine
{
    /// <summary>
    /// Mapování property na typ codebooku.
    /// </summary>
    public class CodebookItemMapping : BaseMapping
    {
        /// <summary>
        /// Typ položky v codebooku.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type { get; set; }

        /// <summary>
        /// Property v entitě CodeBook.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DestinationProperty { get; set; }

        /// <summary>
        /// Uložení aktuální hodnoty do contextu.
        /// </summary>
        /// <param name="context">Kontext.</param>
        /// <param name="value">Hodnota.</param>
        public void SaveDataToCodeBookItemProperty(ref VisualStateContext context, object value)
        {
            // The context must already hold a CodeBook entry under this Type; the value is written
            // into that existing entry.
            CodeBook currentToSave = context.CurrentCodebookItems[this.Type];

            // Lookup is by exact, case-sensitive name; an unknown DestinationProperty makes the
            // call do nothing.
            PropertyInfo pInfo = currentToSave.GetType().GetProperty(this.DestinationProperty);
            if (pInfo != null)
            {
                // Invariant culture makes parsing independent of the device locale, e.g. "1.5"
                // becomes 1.5 for a decimal property. Nullable property types and unconvertible
                // values throw.
                object convertedValue = Convert.ChangeType(value, pInfo.PropertyType, CultureInfo.InvariantCulture);
                pInfo.SetValue(currentToSave, convertedValue, null);
            }
        }
    }
}
