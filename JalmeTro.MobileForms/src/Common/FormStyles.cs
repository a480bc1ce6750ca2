/*
 * Holds an XML-serializable list of form styles and finds one by exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace JalmeTro.MobileForms.Common
{
    [Serializable]
    public class FormStyles
    {
        [XmlElement]
        public List<FormStyle> FormStyleList { get; set; }

        public FormStyle GetFormStyleByName(string name)
        {
            // Throws InvalidOperationException when no name matches; duplicates resolve to the
            // earliest entry.
            return FormStyleList.Where((a) => { return a.Name == name; }).First();
        }

        public FormStyles()
        {
            FormStyleList = new List<FormStyle>();
        }
    }
}
