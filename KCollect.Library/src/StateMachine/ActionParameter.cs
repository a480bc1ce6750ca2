/*
 * Adds a name, stored as an XML attribute, to a mapping that serves as a load action parameter.
 */
using System.Xml.Serialization;

namespace KCollect.StateMachine
{
    public class ActionParameter : BaseMapping
    {
        private string parameterName;

        [XmlAttribute]
        public string ParameterName { get => parameterName; set => parameterName = value; }
    }
}
