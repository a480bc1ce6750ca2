/*
 * Keeps the items given to the constructor in a separate list. Whenever Filter is set, it rebuilds
 * the visible list from that list, keeping the items whose named property, turned into a string,
 * equals the quoted value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace KCollect.Controls
{
    /// <summary>
    /// A binding list that a BindingSource can filter: Filter takes "Property = 'value'" and shows
    /// only the items whose property has that value; null shows them all again.
    /// </summary>
    public class BindingListView<T> : BindingList<T>, IBindingListView
    {
        /// <summary>
        /// Snapshot made once in the constructor, and every filter starts from it. Items added to
        /// the visible list later are not part of it.
        /// </summary>
        readonly List<T> all;
        string filter;

        public BindingListView(IEnumerable<T> items) : base(items.ToList())
        {
            all = this.ToList();
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                filter = value;
                IEnumerable<T> shown = all;
                if (!string.IsNullOrEmpty(value))
                {
                    // Example: "Status = 'it''s'" gives the property Status and, once the doubled
                    // quote is undone, the value it's.
                    Match match = Regex.Match(value, @"^\s*(\w+)\s*=\s*'(.*)'\s*$");
                    if (!match.Success)
                        throw new ArgumentException("Unsupported filter: " + value);
                    PropertyInfo property = typeof(T).GetProperty(match.Groups[1].Value);
                    string wanted = match.Groups[2].Value.Replace("''", "'");
                    // Convert.ToString turns null into an empty string, so "Name = ''" also shows
                    // items whose Name is null.
                    shown = all.Where(item => Convert.ToString(property.GetValue(item, null)) == wanted);
                }
                // Change events are off while the list is refilled, so bound controls get one
                // reset at the end instead of one event per item.
                RaiseListChangedEvents = false;
                ClearItems();
                foreach (T item in shown)
                    Add(item);
                RaiseListChangedEvents = true;
                ResetBindings();
            }
        }

        public void RemoveFilter()
        {
            Filter = null;
        }

        public bool SupportsFiltering { get { return true; } }

        public bool SupportsAdvancedSorting { get { return false; } }

        public ListSortDescriptionCollection SortDescriptions { get { return null; } }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new NotSupportedException();
        }
    }
}
