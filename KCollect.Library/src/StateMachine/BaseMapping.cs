/*
 * Describes one XML-configured link between a screen value and a storage location in the
 * VisualStateContext, and moves data across it in both directions. MappingType picks the location:
 * a named entry in ContextValues, a literal constant, or a public property found by reflection on
 * the current header, the current item or the found code-book item. SaveDataToMapping writes a
 * value in and reports success as a bool, logging and returning false on any exception.
 * GetDataFromMapping reads a value out as text, using the empty string whenever the source is
 * missing.
 */
namespace KCollect.StateMachine
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Xml.Serialization;
    using log4net;

    using Context;
    using JalmeTro.MobileForms.Managers;

    /// <summary>
    /// Lets XmlSerializer read and write the three derived mapping kinds wherever a BaseMapping is
    /// declared.
    /// </summary>
    [XmlInclude(typeof(VisualMapping))]
    [XmlInclude(typeof(PropertyMapping))]
    [XmlInclude(typeof(ComboBoxMapping))]
    public abstract class BaseMapping
    {
        private static ILog logger = Logging.GetLogger(typeof(BaseMapping));

        private VisualMappingType mappingType;
        private string type;
        private string property;
        private string validationName;
        private string validationParameter;

        [XmlAttribute]
        public VisualMappingType MappingType
        {
            get { return mappingType; }
            set { mappingType = value; }
        }

        [XmlAttribute]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Depending on MappingType this is a ContextValues key, the literal text itself, or the
        /// name of a public property on the target object.
        /// </summary>
        [XmlAttribute]
        public string Property
        {
            get { return property; }
            set { property = value; }
        }

        /// <summary>
        /// Name and argument of a validation rule; nothing in this class reads them.
        /// </summary>
        [XmlAttribute]
        public string ValidationName
        {
            get { return validationName; }
            set { validationName = value; }
        }

        [XmlAttribute]
        public string ValidationParameter
        {
            get { return validationParameter; }
            set { validationParameter = value; }
        }

        /// <summary>
        /// Returns true only when the value was stored. Constant and CodeBookItem targets are
        /// read-only here and give false. A missing header, item or property falls through to the
        /// final false.
        /// </summary>
        public bool SaveDataToMapping(ref VisualStateContext context, object value)
        {
            try
            {
                switch (MappingType)
                {
                    case VisualMappingType.Dictionary:
                        // Adds or overwrites the entry, so repeated saves to the same key keep the
                        // latest text. A null value throws in ToString and ends in the catch,
                        // returning false.
                        if (context.ContextValues.ContainsKey(Property))
                        {
                            context.ContextValues[Property] = value.ToString();
                        }
                        else
                        {
                            context.ContextValues.Add(Property, value.ToString());
                        }

                        return true;
                    case VisualMappingType.Constant:
                        return false;
                    case VisualMappingType.CodeBookItem:
                        return false;
                    case VisualMappingType.Header:
                        if (context.CurrentHeader != null)
                        {
                            PropertyInfo headerProperty = context.CurrentHeader.GetType().GetProperty(Property);
                            if (headerProperty != null)
                            {
                                // Converts to the property's declared type with the invariant
                                // culture, so "12.5" becomes 12.5 for a decimal property whatever
                                // the device culture. Text that does not parse throws and is
                                // logged, and the property is left unchanged.
                                headerProperty.SetValue(context.CurrentHeader, Convert.ChangeType(value, headerProperty.PropertyType, CultureInfo.InvariantCulture), null);
                                return true;
                            }
                        }

                        break;
                    case VisualMappingType.Item:
                        if (context.CurrentItem != null)
                        {
                            var itemProperty = context.CurrentItem.GetType().GetProperty(Property);
                            if (itemProperty != null)
                            {
                                itemProperty.SetValue(context.CurrentItem, Convert.ChangeType(value, itemProperty.PropertyType, CultureInfo.InvariantCulture), null);
                                return true;
                            }
                        }

                        break;
                    default:
                        return false;
                }
                
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Unlike saving, this has no exception handler, so a failure inside a property getter
        /// reaches the caller.
        /// </summary>
        public string GetDataFromMapping(VisualStateContext context)
        {
            switch (MappingType)
            {
                case VisualMappingType.Dictionary:
                    if (context.ContextValues.ContainsKey(Property))
                    {
                        return context.ContextValues[Property];
                    }
                    else
                    {
                        return "";
                    }
                case VisualMappingType.Constant:
                    // A Constant mapping carries its value in Property itself, so the literal text
                    // is returned unchanged.
                    return Property;
                case VisualMappingType.CodeBookItem:
                    if (context.FoundCodeBookItem != null)
                    {
                        PropertyInfo pi = context.FoundCodeBookItem.GetType().GetProperty(Property);
                        if (pi != null)
                        {
                            // Convert.ToString turns a null property value into the empty string,
                            // matching the not-found cases.
                            return Convert.ToString(pi.GetValue(context.FoundCodeBookItem, null));
                        }
                    }

                    return "";
                case VisualMappingType.Header:
                    if (context.CurrentHeader != null)
                    {
                        PropertyInfo pi = context.CurrentHeader.GetType().GetProperty(Property);
                        if (pi != null)
                        {
                            return Convert.ToString(pi.GetValue(context.CurrentHeader, null));
                        }
                    }

                    return "";
                case VisualMappingType.Item:
                    if (context.CurrentItem != null)
                    {
                        PropertyInfo pi = context.CurrentItem.GetType().GetProperty(Property);
                        if (pi != null)
                        {
                            return Convert.ToString(pi.GetValue(context.CurrentItem, null));
                        }
                    }

                    return "";
                default:
                    return "";
            }
        }
    }
}
