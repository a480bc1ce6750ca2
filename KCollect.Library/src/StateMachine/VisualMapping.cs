/*
 * Binds a mapping to one visual element by its index, saved as an XML attribute.
 */
namespace KCollect.StateMachine
{
    using System.Xml.Serialization;

    public class VisualMapping : BaseMapping
    {
        private int visualItemIndex;

        [XmlAttribute]
        public int VisualItemIndex
        {
            get { return visualItemIndex; }
            set { visualItemIndex = value; }
        }
    }
}
