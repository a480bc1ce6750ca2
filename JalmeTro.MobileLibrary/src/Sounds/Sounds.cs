using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalmeTro.MobileLibrary.Sounds
{
    public enum SoundTypes
    {
        Success,
        Warn,
        Error,
        SoundWave
    }

    /// <summary>
    /// One frequency in Hz held for Duration milliseconds.
    /// </summary>
    public class Tone
    {
        [XmlAttribute]
        public int Frequency { get; set; }

        [XmlAttribute]
        public int Duration { get; set; }
    }

    public class Sound
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public SoundTypes SoundType { get; set; }

        [XmlAttribute]
        public int Volume { get; set; }

        [XmlElement]
        public List<Tone> Tone { get; set; }
    }

    /// <summary>
    /// The sounds file: a list of named sounds.
    /// </summary>
    public class Sounds
    {
        [XmlElement]
        public List<Sound> Sound { get; set; }
    }
}
