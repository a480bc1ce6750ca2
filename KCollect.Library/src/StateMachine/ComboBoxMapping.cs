/*
 * Adds to a visual mapping the names of the members a combo box should display and use as its
 * value, both stored as XML attributes.
 */
namespace KCollect.StateMachine
{
    using System.Xml.Serialization;

    public class ComboBoxMapping : VisualMapping
    {
        private string comboBoxDisplayMember;
        private string comboBoxValueMember;

        [XmlAttribute]
        public string ComboBoxDisplayMember
        {
            get { return comboBoxDisplayMember; }
            set { comboBoxDisplayMember = value; }
        }

        [XmlAttribute]
        public string ComboBoxValueMember
        {
            get { return comboBoxValueMember; }
            set { comboBoxValueMember = value; }
        }
    }
}
