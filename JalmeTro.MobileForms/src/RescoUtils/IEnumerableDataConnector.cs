using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Resco.Controls.AdvancedList;

namespace JalmeTro.MobileForms.RescoUtils
{
    /// <summary>
    /// The IEnumerableDataConnector is an IDataConnector used to create a connection between an AdvancedList
    /// and an IEnumerable&lt;T&gt; data list. The values of each item are read through a property mapping of T.
    /// </summary>
    public class IEnumerableDataConnector<T> : IDataConnector, IDisposable
    {
        private bool isOpen;
        private Mapping mapping;

        /// <summary>
        /// The collection of items enumerated by the connector.
        /// </summary>
        public IEnumerable<T> Items { get; set; }

        /// <summary>
        /// Set by the constructor that takes items; with the parameterless constructor the first
        /// MoveNext takes it from Items.
        /// </summary>
        private IEnumerator<T> Enumerator { get; set; }

        /// <summary>
        /// Create an <see cref="IEnumerableDataConnector{T}"/> which can be used to map <see cref="Resco.Controls.AdvancedList"/>
        /// properties for items populated by an <see cref="IEnumerable{T}"/> data list.
        /// </summary>
        public IEnumerableDataConnector()
        {
        }

        /// <summary>
        /// Takes an item list and creates an enumerable collection of that data.
        /// </summary>
        /// <param name="items">The item collection.</param>
        public IEnumerableDataConnector(IEnumerable<T> items)
        {
            this.Items = items;

            // The enumerator is taken once here, so assigning Items later does not change what
            // MoveNext walks over, and a null items argument throws at this line.
            this.Enumerator = this.Items.GetEnumerator();
        }

        /// <summary>
        /// Close is called when the data binding needs to close a data connection.
        /// </summary>
        public void Close()
        {
            // Only clears the flag; the enumerator is not reset, so reopening continues from the
            // current position rather than the start.
            isOpen = false;
        }

        /// <summary>
        /// Gets an IList of mapping property values.
        /// </summary>
        public IList Current
        {
            get
            {
                ArrayList values = new ArrayList();

                // Values come out in the order of Mapping.Names, which is the column order the
                // list reads them in.
                foreach (string name in Mapping.Names)
                {
                    // The property is looked up on the runtime type of the current item, so a
                    // subclass of T works, but a name missing on that type gives null and the next
                    // line throws.
                    PropertyInfo info = Enumerator.Current.GetType().GetProperty(name);

                    // Valid only after MoveNext has returned true; reading before the first move
                    // or after the end is outside the enumerator's contract.
                    values.Add(info.GetValue(Enumerator.Current, null));
                }

                return values;
            }
        }

        /// <summary>
        /// IsOpen describes if a data access connection is open.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return isOpen;
            }
        }

        /// <summary>
        /// Gets the connection's inner mapping.  A inner mapping is used to transpose items into the RescoAdvancedList.Data format.
        /// </summary>
        /// <value>The mapping being used by the connection.</value>
        public Mapping Mapping
        {
            get
            {
                // The mapping is built lazily from T's properties and then reused for every row.
                if (mapping == null)
                {
                    mapping = new PropertyMapping(typeof(T));
                }

                return mapping;
            }
        }

        /// <summary>
        /// MoveNext moves the current position of the connection to the next position.  This method returns true
        /// if the move was successful, or false otherwise.
        /// </summary>
        /// <returns>False, if this is the last position, or true, otherwise.</returns>
        public bool MoveNext()
        {
            return (Enumerator ?? (Enumerator = Items.GetEnumerator())).MoveNext();
        }

        /// <summary>
        /// Open attepts to open a data connection.  Open returns true if the connection was sucessfully open, or false otherwise.
        /// </summary>
        /// <returns>True if the connection opened correctly, or false otherwise.</returns>
        public bool Open()
        {
            // Opening never fails and returns true every time.
            return isOpen = true;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before
        /// the <see cref="IEnumerableDataConnector{T}" /> is reclaimed by garbage collection.
        /// </summary>
        ~IEnumerableDataConnector()
        {
            // The finalizer has nothing to release because Dispose(bool) is empty; it exists only
            // so subclasses can override cleanup.
            Dispose(false);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">True if the object should be disposed, or false otherwise.</param>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
