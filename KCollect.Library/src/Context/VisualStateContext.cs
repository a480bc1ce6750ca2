/*
 * Holds the mutable data that visual states share during a run: the current header and item, the
 * last code book match, the repository used for lookups and the result of the last load action.
 * VisualState.Load reads and replaces these members. VisualStateMachine.NextState passes one
 * instance through each transition and records the load result in it.
 */
using KCollect.DataAccess;
using KCollect.Entities;
using KCollect.StateMachine;
using JalmeTro.MobileForms;
using System.Collections.Generic;

namespace KCollect.Context
{
    public class VisualStateContext : StateContext
    {
        #region fields

        Item currentItem;
        Header currentHeader;
        Dictionary<string, string> contextValues;
        CodeBook foundCodeBookItem;
        IRepository repository;
        LoadActionResult lastLoadActionResult;
        #endregion

        #region constructors


        /// <summary>
        /// Only the repository comes from the caller. The value dictionary and the code book
        /// dictionary start empty.
        /// </summary>
        public VisualStateContext(IRepository repository)
        {
            contextValues = new Dictionary<string, string>();
            this.repository = repository;

        }

        #endregion

        #region properties
        public Item CurrentItem { get => currentItem; set => currentItem = value; }
        public Header CurrentHeader { get => currentHeader; set => currentHeader = value; }
        public Dictionary<string, string> ContextValues { get => contextValues; set => contextValues = value; }
        public CodeBook FoundCodeBookItem { get => foundCodeBookItem; set => foundCodeBookItem = value; }
        public IRepository Repository { get => repository; set => repository = value; }
        public LoadActionResult LastLoadActionResult { get => lastLoadActionResult; set => lastLoadActionResult = value; }
        public Dictionary<string, CodeBook> CurrentCodebookItems { get; set; } = new Dictionary<string, CodeBook>();
        /// <summary>
        /// Unlike the other dictionaries this one starts null, so it must be assigned before
        /// anything reads it.
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; }
        #endregion
    }
}
