/*
 * Defines one state of the visual state machine as read from XML: its visual items, input and
 * output mappings, an optional load action, a sound and a table of custom actions. When the
 * machine enters the state, it sets Context and calls Load. Load runs the configured action
 * against the shared context and repository: it finds or creates a header or item, finds a code
 * book entry, compares mapped values or calls a named custom action. Load writes its outcome to
 * LoadActionResult, which the machine then copies into the context.
 */
using KCollect.Context;
using KCollect.DataAccess;
using KCollect.Entities;
using JalmeTro.MobileForms;
using JalmeTro.MobileForms.Managers;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace KCollect.StateMachine
{
    public class VisualState : State
    {
        #region fields
        VisualStateContext context;
        List<VisualItem> visualItems;
        List<BaseMapping> inputMapping;
        List<BaseMapping> outputMapping;
        LoadAction loadAction;
        /// <summary>
        /// Load never resets this. Actions that leave it untouched keep the value from an earlier
        /// load or from XML: NoAction, CreateHeader, CreateItem, and searches skipped for lack of
        /// parameters.
        /// </summary>
        LoadActionResult loadActionResult;
        string sound;
        /// <summary>
        /// Filled by VisualStateMachine.LoadCustomActions only for states whose action is
        /// CustomAction; stays null for the others.
        /// </summary>
        Dictionary<string, LoadActionDelegate> customLoadActions;

        #endregion

        #region constructors

        public VisualState() : base()
        {
            VisualItems = new List<VisualItem>();
            InputMapping = new List<BaseMapping>();
            OutputMapping = new List<BaseMapping>();
        }

        public VisualState(string name) : base(name)
        {
            VisualItems = new List<VisualItem>();
            InputMapping = new List<BaseMapping>();
            OutputMapping = new List<BaseMapping>();

        }

        #endregion

        #region properties
        /// <summary>
        /// Set by the machine just before Load and not serialized, so a freshly deserialized state
        /// has no context and most Load branches skip their work.
        /// </summary>
        [XmlIgnore]
        public VisualStateContext Context { get => context; set => context = value; }

        [XmlArray]
        public List<VisualItem> VisualItems { get => visualItems; set => visualItems = value; }

        [XmlArray]
        public List<BaseMapping> InputMapping { get => inputMapping; set => inputMapping = value; }

        [XmlArray]
        public List<BaseMapping> OutputMapping { get => outputMapping; set => outputMapping = value; }

        [XmlElement]
        public LoadAction LoadAction { get => loadAction; set => loadAction = value; }

        [XmlElement]
        public LoadActionResult LoadActionResult { get => loadActionResult; set => loadActionResult = value; }

        [XmlAttribute]
        public string Sound { get => sound; set => sound = value; }

        [XmlIgnore]
        public Dictionary<string, LoadActionDelegate> CustomLoadActions { get => customLoadActions; set => customLoadActions = value; }

        #endregion


        /// <summary>
        /// Runs the configured load action once and does nothing when LoadAction is null. Every
        /// branch that touches the context checks it for null first, except CustomAction.
        /// </summary>
        public void Load()
        {

            if (LoadAction != null)
            {

                switch (LoadAction.Action)
                {
                    case LoadActionType.NoAction:
                        break;
                    case LoadActionType.FindHeader:
                        if (Context != null)
                        {
                            // Only the first parameter is used: its Type and Property select the
                            // header field, and its mapped value is the search value. With no
                            // parameter, neither CurrentHeader nor the result changes.
                            ActionParameter currentActionParameter = loadAction.ActionParameters.FirstOrDefault();

                            if (currentActionParameter != null)
                            {
                                var dataFromMapping = currentActionParameter.GetDataFromMapping(Context);
                                var headers = context.Repository.FindHeaderByProperty(currentActionParameter.Type, currentActionParameter.Property, dataFromMapping);

                                // When several headers match, the first is taken. When none match,
                                // CurrentHeader is cleared rather than left at its old value.
                                if (headers.Count > 0)
                                {
                                    Context.CurrentHeader = headers.FirstOrDefault();
                                    LoadActionResult = LoadActionResult.Success;
                                }
                                else
                                {
                                    Context.CurrentHeader = null;
                                    LoadActionResult = LoadActionResult.NotSuccess;
                                }
                            }
                        }
                        break;
                    case LoadActionType.FindItem:
                        if (Context != null)
                        {
                            // Same steps as FindHeader, but the match or null goes to CurrentItem.
                            ActionParameter currentActionParameter = loadAction.ActionParameters.FirstOrDefault();
                            if (currentActionParameter != null)
                            {
                                var dataFromMapping = currentActionParameter.GetDataFromMapping(Context);

                                var items = context.Repository.FindItemByProperty(currentActionParameter.Type, currentActionParameter.Property, dataFromMapping);
                                

                                if (items.Count > 0)
                                {
                                    Context.CurrentItem = items.FirstOrDefault();
                                    LoadActionResult = LoadActionResult.Success;
                                }
                                else
                                {
                                    Context.CurrentItem = null;
                                    LoadActionResult = LoadActionResult.NotSuccess;
                                }
                            }
                        }
                        break;
                    case LoadActionType.FindItemInHeader:
                        if (Context != null)
                        {
                            // Needs exactly two parameters: the first describes the item field to
                            // match and the second the header field. With any other count, nothing
                            // changes.
                            var multipleActionParameters = loadAction.ActionParameters;
                            if (multipleActionParameters.Count == 2)
                            {
                                var itemProperty = multipleActionParameters[0].GetDataFromMapping(Context);
                                var headerProperty = multipleActionParameters[1].GetDataFromMapping(Context);
                                // Only the first matching header is searched for the item, so an
                                // item that lives in a second matching header is never found.
                                var headers = context.Repository.FindHeaderByProperty(multipleActionParameters[1].Type, multipleActionParameters[1].Property, headerProperty);
                                if (headers.Count > 0)
                                {

                                    Header header = headers.FirstOrDefault();

                                    var items = context.Repository.FindItemByPropertyInHeader(header.Id, multipleActionParameters[0].Type, multipleActionParameters[0].Property, itemProperty);

                                    if (items.Count > 0)
                                    {
                                        Context.CurrentItem = items.FirstOrDefault();
                                        LoadActionResult = LoadActionResult.Success;
                                    }
                                    else
                                    {
                                        Context.CurrentItem = null;
                                        LoadActionResult = LoadActionResult.NotSuccess;
                                    }
                                }
                                else
                                {
                                    // A missing header clears CurrentItem but leaves CurrentHeader
                                    // as it was.
                                    Context.CurrentItem = null;
                                    LoadActionResult = LoadActionResult.NotSuccess;
                                }
                            }
                        }
                        break;

                    case LoadActionType.FindCodeBookItem:
                        if (Context != null)
                        {
                            // Cleared first, so if the repository call throws, the previous entry
                            // is not left behind.
                            Context.FoundCodeBookItem = null;

                            string typeProperty = string.Empty;
                            string propertyName = string.Empty;
                            string propertyValue = string.Empty;
                            // Parameters are matched by name, not position. Unknown names are
                            // ignored, a repeated name keeps its last value, and a missing name
                            // stays an empty string. Example: parameters named Value and Type
                            // search with that type and value and an empty property name.
                            foreach (var loadActionParameter in LoadAction.ActionParameters)
                            {
                                switch (loadActionParameter.ParameterName)
                                {
                                    case "Type":
                                        typeProperty = loadActionParameter.GetDataFromMapping(Context);
                                        break;
                                    case "Property":
                                        propertyName = loadActionParameter.GetDataFromMapping(Context);
                                        break;
                                    case "Value":
                                        propertyValue = loadActionParameter.GetDataFromMapping(Context);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            Context.FoundCodeBookItem = context.Repository.FindCodeBookByProperty(typeProperty, propertyName, propertyValue).FirstOrDefault();

                            LoadActionResult = Context.FoundCodeBookItem != null ? LoadActionResult.Success : LoadActionResult.NotSuccess;

                        }

                        break;
                    case LoadActionType.CreateHeader:
                        if (Context != null)
                        {
                            // A new header replaces the current one. Each parameter whose name
                            // equals a public Header property sets that property from its mapped
                            // string, converted with the invariant culture; names that match no
                            // property are skipped. Example: ParameterName ItemCount with mapped
                            // value "12" sets ItemCount to 12. A value that cannot be converted
                            // throws out of Load. LoadActionResult is not set here.
                            Context.CurrentHeader = new Header();
                            foreach (var loadActionParameter in LoadAction.ActionParameters)
                            {
                                var propertyInfo = Context.CurrentHeader.GetType().GetProperty(loadActionParameter.ParameterName);
                                if (propertyInfo != null)
                                {
                                    var dataToMapped = loadActionParameter.GetDataFromMapping(Context);
                                    propertyInfo.SetValue(Context.CurrentHeader, Convert.ChangeType(dataToMapped, propertyInfo.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
                                }
                            }
                        }
                        break;

                    case LoadActionType.CreateItem:
                        if (Context != null)
                        {
                            // Requires CurrentHeader to be set. The new item takes the header's Id
                            // and reference and is added to its Items before the parameters are
                            // applied the same way as in CreateHeader.
                            Context.CurrentItem = new Item();
                            Context.CurrentItem.IdHeader = Context.CurrentHeader.Id;
                            Context.CurrentItem.Header = Context.CurrentHeader;
                            Context.CurrentHeader.Items.Add(Context.CurrentItem);
                            foreach (var loadActionParameter in LoadAction.ActionParameters)
                            {
                                var propertyInfo = Context.CurrentItem.GetType().GetProperty(loadActionParameter.ParameterName);
                                if (propertyInfo != null)
                                {
                                    var dataToMapped = loadActionParameter.GetDataFromMapping(Context);
                                    propertyInfo.SetValue(Context.CurrentItem, Convert.ChangeType(dataToMapped, propertyInfo.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
                                }
                            }
                        }
                        break;

                    case LoadActionType.CompareValues:
                        if (context != null)
                        {
                            // Starts as Success and turns NotSuccess at the first parameter whose
                            // mapped value differs from the first parameter's value, using ordinal
                            // string equality. With zero or one parameter the result stays
                            // Success. Example: values "A", "A", "B" stop at the third with
                            // NotSuccess.
                            LoadActionResult = LoadActionResult.Success;
                            string firstValue = null;
                           
                            foreach (var loadActionParameter in LoadAction.ActionParameters)
                            {
                                // The first element is recognised by reference, not by index.
                                if (loadActionParameter == LoadAction.ActionParameters[0])
                                {
                                    firstValue = loadActionParameter.GetDataFromMapping(Context);
                                }
                                else
                                {
                                    if (loadActionParameter.GetDataFromMapping(Context) != firstValue)
                                    {
                                        LoadActionResult = LoadActionResult.NotSuccess;
                                        break;
                                    }
                                }
                            }

                        }
                        break;

                    case LoadActionType.CustomAction:

                        // A property cannot be passed by ref, so the context goes through a local;
                        // if the action replaces it, the replacement is stored back. An unknown
                        // ActionName throws KeyNotFoundException, and a null table throws before
                        // the call.
                        VisualStateContext actionContext = this.context;
                        LoadActionResult = CustomLoadActions[LoadAction.ActionName]( LoadAction.ActionParameters, ref actionContext);
                        this.context = actionContext;
                        break;
                    default:
                        break;
                }
            }

        }


        /// <summary>
        /// Accepts every state; it always returns true.
        /// </summary>
        public bool ValidateData()
        {
            return true;
        }
    }
}
