/*
 * Describes one edge between two states for XML serialization. The state names, the activation
 * condition and the function names round-trip as attributes. The resolved State references and the
 * StateFunction delegates are marked ignored, so they must be assigned after loading.
 * ValidateActivationCondition passes the stored parameter to the validation delegate through the
 * context before calling it.
 */
using System.Xml.Serialization;

namespace JalmeTro.MobileForms
{
    public class Transition
    {
        [XmlAttribute]
        public string FromStateName { get; set; }
        
        [XmlAttribute]
        public string ToStateName { get; set; }
        
        [XmlIgnore]
        public State FromState { get; set; }
        
        [XmlIgnore]
        public State ToState { get; set; }
        
        [XmlAttribute]
        public ActivationCondition ActivationCondition{ get; set; }
        
        /// <summary>
        /// Not serialized, so it must be set before ValidateActivationCondition is called;
        /// otherwise that method returns false.
        /// </summary>
        [XmlIgnore]
        public StateFunction ValidationFunction;
        
        [XmlAttribute]
        public string ActionFunctionName { get; set; }
        
        [XmlAttribute]
        public string ValidationFunctionName { get; set; }
        
        [XmlAttribute]
        public string ValidationParameter { get; set; }

        
        [XmlIgnore]
        public StateFunction ActionFunction;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public Transition()
        {
        }

        public Transition(string fromStateName, string toStateName,
            ActivationCondition condition, string validationFunctionName, string actionFunctionName)
        {
            FromStateName = fromStateName;
            ToStateName = toStateName;
            ActivationCondition = condition;
            ValidationFunctionName = validationFunctionName;
            ActionFunctionName = actionFunctionName;
        }

        public bool ValidateActivationCondition(StateContext context)
        {
            if (ValidationFunction != null)
            {
                // Written into the shared context so the delegate can read it, and overwritten on
                // every call.
                context.TransitionParameter = ValidationParameter;
                return ValidationFunction(ValidationFunctionName, ref context);
            }
            return false;
        }
    }
}
