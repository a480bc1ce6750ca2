/*
 * Describes the work a visual state does when it is entered: the action kind, a name that selects
 * a custom action, and an ordered parameter list, all read from XML. The constructor starts the
 * list empty, so Load can walk it without a null check.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KCollect.StateMachine
{
    public class LoadAction
    {
        #region fields
        private LoadActionType action;
        private string actionName;
        private List<ActionParameter> actionParameters;
        #endregion

        #region properties
        [XmlAttribute]
        public LoadActionType Action { get => action; set => action = value; }

        [XmlAttribute]
        public string ActionName { get => actionName; set => actionName = value; }

        [XmlArray]
        public List<ActionParameter> ActionParameters { get => actionParameters; set => actionParameters = value; }

        #endregion

        #region constructors
        public LoadAction()
        {
            this.ActionParameters = new List<ActionParameter>();
        }
        #endregion


    }
}
