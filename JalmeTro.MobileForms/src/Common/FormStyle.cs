/*
 * Named style read from XML: attributes give the name and whether button text shows, and repeated
 * ControlButtonStyles elements fill a list the constructor starts empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalmeTro.MobileForms.Common
{
    [System.Serializable]
    public class FormStyle
    {
        [XmlAttribute()]
        public String Name { get; set; }

        [XmlAttribute()]
        public Boolean IsButtonTextVisible { get; set; }

        [XmlElement()]
        public List<ButtonStyle> ControlButtonStyles { get; set; }

        public FormStyle()
        {
            ControlButtonStyles = new List<ButtonStyle>();
        }
    }
}
