/*
 * Holds the settings for one button, read from or written to XML. Every property is marked as an
 * XML attribute, so a button is stored as a single element whose attributes hold its values.
 */
namespace JalmeTro.MobileForms.Common
{
    using System;
    using System.Xml.Serialization;
    using JalmeTro.MobileForms.Interfaces;

    [Serializable]
    public class ButtonStyle
    {       
        [XmlAttribute]
        public bool IsToggle { get; set; }        
        [XmlAttribute]
        public String ImagePath { get; set; }        
        [XmlAttribute]
        public ControlButton Function { get; set; }        
        [XmlAttribute]
        public int Position { get; set; }        
        [XmlAttribute]
        public String Text { get; set; }
    }
}
