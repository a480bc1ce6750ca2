using System;
using JalmeTro.MobileLibrary.Sounds;

namespace JalmeTro.MobileForms.Common
{
    /// <summary>
    /// Event data asking a listener to play a sound, carrying both the sound category and a sound
    /// file name; both are fixed once constructed.
    /// </summary>
    public class BeeperEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the sound type.
        /// </summary>
        /// <value>The sound type.</value>
        public SoundTypes SoundType
        {
            get;
            private set;
        }

        /// <summary>
        /// The file name is stored as passed; null or empty is not rejected here.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }
          
        /// <summary>
        /// Initializes a new instance of the <see cref="BeeperEventArgs"/> class.
        /// </summary>
        /// <param name="soundType">Type of the sound.</param>
        /// <param name="name">Name of the sound file</param>
        public BeeperEventArgs(SoundTypes soundType, string name)
        {    
            this.SoundType = soundType;
            this.Name = name;
        }
    }
}
