/*
 * Represents one named state of the machine. Its outgoing transitions are not serialized;
 * StateMachine.RefreshRelations fills them in.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalmeTro.MobileForms
{
    public class State
    {
        [XmlAttribute]
        public string Identifier { get; set; }

        [XmlIgnore]
        public List<Transition> Transitions { get; set; }

        public State(string identifier)
            : this()
        {
            this.Identifier = identifier;
        }

        public State()
        {
            this.Transitions = new List<Transition>();
        }

        public bool HasAutoTransition()
        {
            // Counts an AutoActivate transition even when its target is unresolved.
            return this.Transitions.Find((t) => { return t.ActivationCondition == ActivationCondition.AutoActivate; }) != null;
        }
    }
}
