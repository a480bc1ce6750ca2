using System.ComponentModel;

namespace KCollect.StateMachine
{
    /// <summary>
    /// Základní třída pro zobrazení v GUI, obsahuje všechny možné varianty properties.
    /// </summary>
    public class Visual : INotifyPropertyChanged
    {
        #region defaultní property

        /// <summary>
        /// Backing fields for the bindable properties below. Assign through the properties so that
        /// PropertyChanged is raised. DataType is read from a child element, while the other four
        /// are read from attributes.
        /// </summary>
        private string visibility;
        private string content;
        private string style;
        private string description;
        private string dataType;

        /// <summary>
        /// Určuje, zda se prvek ukáže v GUI.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Visibility
        {
            get
            {
                return this.visibility;
            }
            set
            {
                // Assigning an equal string raises no event. The comparison is ordinal, so a
                // change in letter case alone still notifies.
                if (this.visibility != value)
                {
                    this.visibility = value;
                    // The name passed must match the property name exactly, or listeners bound to
                    // it will not refresh. Every setter below follows the same rule.
                    this.OnPropertyChanged("Visibility");
                }
            }
        }

        /// <summary>
        /// Text, který se uživateli zobrazí v zařízení.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Content
        {
            get
            {
                return this.content;
            }
            set
            {
                if (this.content != value)
                {
                    this.content = value;
                    this.OnPropertyChanged("Content");
                }
            }
        }

        /// <summary>
        /// Název stylu - z Config.StyleMapping je možné načíst styl.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Style
        {
            get
            {
                return this.style;
            }
            set
            {
                if (this.style != value)
                {
                    this.style = value;
                    this.OnPropertyChanged("Style");
                }
            }
        }

        /// <summary>
        /// Popisek.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                if (this.description != value)
                {
                    this.description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Datové typy pro jednotlivá pole v zařízení.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataType")]
        public string DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                if (this.dataType != value)
                {
                    this.dataType = value;
                    this.OnPropertyChanged("DataType");
                }
            }
        }

        #endregion

        #region navrhové vzory
        /// <summary>
        /// Událost - při porušení pravidel entity.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Událost - při porušení pravidel entity.
        /// </summary>
        /// <param name="propertyName">Název přerušené vlastnosti.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the change is only stored and nothing is raised. The sender is
            // always this instance.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
