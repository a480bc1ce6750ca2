/*
 * Extends the state machine's Transition with a Message attribute. The parameterless constructor
 * lets XmlSerializer create it, and the other passes all five arguments to the base unchanged.
 */
namespace KCollect.StateMachine
{
    using System.Xml.Serialization;
    using JalmeTro.MobileForms;

    public class VisualTransition : Transition
    {
        private string message;

        [XmlAttribute]
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        public VisualTransition()
        {
        }

        public VisualTransition(string fromStateName, string toStateName, ActivationCondition condition, string validationFunctionName, string actionFunctionName)
            : base(fromStateName, toStateName, condition, validationFunctionName, actionFunctionName)
        {
        }
    }
}
