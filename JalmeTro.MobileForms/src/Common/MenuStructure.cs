/*
 * XML-serializable menu tree: each item carries its number, name, link, image id, subtext,
 * parameter, confirmation text and URL as attributes, and nested Submenu elements hold child items
 * of the same type. MenuContext adds a string Parameter to a navigation Context.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalmeTro.MobileForms.Common
{
    [System.Serializable]
    public class MenuStructure
    {
        [XmlAttribute()]
        public string Number { get; set; }

        [XmlAttribute()]
        public string Name { get; set; }

        [XmlAttribute()]
        public string Link { get; set; }

        [XmlAttribute()]
        public string ImageId { get; set; }

        [XmlAttribute()]
        public string SubText { get; set; }

        [XmlAttribute()]
        public string Parameter { get; set; }

        [XmlAttribute()]
        public string ConfirmMessage { get; set; }

        [XmlAttribute()]
        public string Url { get; set; }

        [XmlElement()]
        public List<MenuStructure> Submenu { get; set; }
    }

    public class MenuContext : Context
    {
        public string Parameter { get; set; }
    }
}
