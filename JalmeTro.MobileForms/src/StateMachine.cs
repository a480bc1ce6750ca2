/*
 * Defines a finite state machine that is saved to and loaded from XML, where states and
 * transitions refer to each other by identifier. RefreshRelations turns those names into object
 * links, attaching each transition to its source states by exact name, by "*" for all states, or
 * by a regular expression. Reset then puts the machine in its start state. NextState follows
 * automatic transitions, then takes the first matching, validated transition and passes its action
 * name to the action delegate. LoadFromXml runs both setup steps.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;

namespace JalmeTro.MobileForms
{
    public class StateMachine
    {
        /// <summary>
        /// XmlIgnore keeps the delegates out of the XML; LoadFromXml and Test assign ActionFunction
        /// after the structure is built.
        /// </summary>
        [XmlIgnore]
        public StateFunction ValidationFunction;

        [XmlIgnore]
        public StateFunction ActionFunction;

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        /// <summary>
        /// Only the start state's name is serialized; RefreshRelations resolves StartState from it,
        /// and StartState stays null if no identifier matches.
        /// </summary>
        [XmlAttribute]
        public string StartStateName { get; set; }

        [XmlIgnore]
        public State StartState { get; set; }

        [XmlArray]
        public List<State> States { get; set; }

        [XmlArray]
        public List<Transition> Transitions { get; set; }

        [XmlIgnore]
        public State CurrentState { get; set; }

        public StateMachine()
        {
            this.States = new List<State>();
            this.Transitions = new List<Transition>();
        }

        #region Xml pro stavovy automat an serializace
        public static T LoadFromXml<T>(string fileName, StateFunction validationFunction, StateFunction actionFunction) where T : StateMachine
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            if (File.Exists(fileName))
            {
                T machine;
                using (TextReader reader = new StreamReader(fileName))
                {
                    machine = serializer.Deserialize(reader) as T;
                }

                // Relations must be rebuilt before Reset, because Reset copies StartState and only
                // RefreshRelations sets it.
                machine.RefreshRelations(validationFunction);
                machine.ActionFunction = actionFunction;
                machine.Reset();
                return machine;
            }

            return default(T);
        }

        /// <summary>
        /// Appends to each state's Transitions without clearing them, so a second call attaches
        /// every transition again.
        /// </summary>
        public void RefreshRelations(StateFunction validationFunction)
        {
            this.StartState = States.Find((s) => { return s.Identifier == StartStateName; });
            StateMachine.MatchingStates matching;
            StateMachine.NonMatchingStates nonMatching;
            foreach (Transition transition in Transitions)
            {
                transition.ValidationFunction = validationFunction;
                // "*" attaches the transition to every state and leaves FromState null.
                if (transition.FromStateName == "*")
                {
                    transition.FromState = null;
                    foreach (State state in States)
                    {
                        state.Transitions.Add(transition);
                    }
                }
                else if (transition.FromStateName.StartsWith("#"))
                {
                    // Names starting with "#" use the rest as an unanchored regular expression.
                    // "#^state[12]$" attaches to state1 and state2 but not state3, while "#state"
                    // matches all three. FromState is not set here.
                    matching = new StateMachine.MatchingStates();
                    matching.regex = transition.FromStateName.Substring(1);
                    foreach (State state in States.FindAll(new Predicate<State>(matching.CheckPattern)))
                    {
                        state.Transitions.Add(transition);
                    }
                }
                else if (transition.FromStateName.StartsWith("!#"))
                {
                    // Because "!#" does not start with "#", this branch is reached for names
                    // beginning with "!#". Those names attach to states whose identifier does not
                    // match the pattern.
                    nonMatching = new StateMachine.NonMatchingStates();
                    nonMatching.regex = transition.FromStateName.Substring(2);
                    foreach (State state in States.FindAll(new Predicate<State>(nonMatching.CheckPattern)))
                    {
                        state.Transitions.Add(transition);
                    }
                }
                else
                {
                    // An exact name must match an existing state, because FromState is
                    // dereferenced on the next line.
                    transition.FromState = States.Find((s) => { return s.Identifier == transition.FromStateName; });
                    transition.FromState.Transitions.Add(transition);
                }
                transition.ToState = States.Find((s) => { return s.Identifier == transition.ToStateName; });
            }
        }

        /// <summary>
        /// Serializes with the runtime type, so members of a derived machine are written too. It
        /// overwrites the file and returns true whenever it returns; errors surface as exceptions.
        /// </summary>
        public static bool SaveToXml(string fileName, StateMachine machine)
        {
            XmlSerializer serializer = new XmlSerializer(machine.GetType());
            using (TextWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, machine);
                return true;
            }
        }

        /// <summary>
        /// Builds a three-state cycle with null delegates. If every transition validated, the four
        /// EnterValue steps would go state1, state2, state3, state1, state2.
        /// </summary>
        public static void Test()
        {
            StateMachine machine = new StateMachine();
            machine.States.Add(new State("state1"));
            machine.States.Add(new State("state2"));
            machine.States.Add(new State("state3"));

            machine.Transitions.Add(new Transition("state1", "state2", ActivationCondition.EnterValue, "Validate", "Action"));
            machine.Transitions.Add(new Transition("state2", "state3", ActivationCondition.EnterValue, "Log", "Action"));
            machine.Transitions.Add(new Transition("state3", "state1", ActivationCondition.EnterValue, "Log", "Action"));

            machine.StartStateName = "state1";
            machine.RefreshRelations(null);
            machine.ActionFunction = null;
            machine.Reset();

            StateContext context = new StateContext();
            machine.NextState(ActivationCondition.EnterValue, ref context);
            machine.NextState(ActivationCondition.EnterValue, ref context);
            machine.NextState(ActivationCondition.EnterValue, ref context);
            machine.NextState(ActivationCondition.EnterValue, ref context);
        }
        #endregion

        public void Reset()
        {
            CurrentState = StartState;
        }

        /// <summary>
        /// Requires CurrentState to be non-null, so Reset must have found a start state. Returns
        /// false when no transition fired, although automatic hops taken first may already have
        /// changed CurrentState.
        /// </summary>
        public bool NextState(ActivationCondition condition, ref StateContext context)
        {
            // This automatic hop is taken without validation or ActionFunction, and each further
            // hop recurses, so chains of AutoActivate transitions must end at a state that has
            // none.
            Transition autoTransition = CurrentState.Transitions.Find((t) => { return t.ActivationCondition == ActivationCondition.AutoActivate && t.ToState != null; });
            if (autoTransition != null)
            {
                this.CurrentState = autoTransition.ToState;
                if (this.CurrentState.HasAutoTransition())
                {
                    NextState(ActivationCondition.AutoActivate, ref context);
                }
            }

            // List order decides priority: the first transition wins if its condition matches, its
            // validation passes and its target exists. Matching transitions with a null ToState
            // are passed over.
            foreach (Transition transition in CurrentState.Transitions)
            {
                if ((transition.ActivationCondition == condition) && transition.ValidateActivationCondition(context))
                {
                    if (transition.ToState != null)
                    {
                        this.CurrentState = transition.ToState;

                        // The action runs after CurrentState has moved, named by the transition
                        // taken.
                        if (ActionFunction != null)
                        {
                            ActionFunction(transition.ActionFunctionName, ref context);
                        }

                        if (this.CurrentState.HasAutoTransition())
                        {
                            NextState(ActivationCondition.AutoActivate, ref context);
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        #region Vyhledavaci pomocne metody - MatchingStates
        /// <summary>
        /// Predicate holders for RefreshRelations. The stored pattern may match anywhere in the
        /// identifier; this one selects states that do not match.
        /// </summary>
        private sealed class NonMatchingStates
        {
            public string regex;

            internal bool CheckPattern(State state)
            {
                return !Regex.IsMatch(state.Identifier, this.regex);
            }
        }

        private sealed class MatchingStates
        {
            public string regex;

            internal bool CheckPattern(State state)
            {
                return Regex.IsMatch(state.Identifier, this.regex);
            }
        }
        #endregion
    }
}
