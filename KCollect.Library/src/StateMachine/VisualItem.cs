/*
 * Describes one element on a form as XML attributes: its index, kind, font size, line count, text,
 * position and colour. The colour is stored as a packed ARGB integer in ColorValue, which
 * serializes. It is also exposed as a read-only Color built from that integer on each read, and
 * the serializer skips that property.
 */
namespace KCollect.StateMachine
{
    using System;
    using System.Drawing;
    using System.Xml.Serialization;

    public class VisualItem
    {
        private int index;
        private VisualType visualType;
        private float fontSize;
        private int lines;
        private string text;
        private int x;
        private int y;
        private int colorValue;

        [XmlAttribute]
        public int Index
        {
            get
            {
                return this.index;
            }

            set
            {
                this.index = value;
            }
        }

        [XmlAttribute]
        public VisualType VisualType
        {
            get
            {
                return this.visualType;
            }

            set
            {
                this.visualType = value;
            }
        }

        [XmlAttribute]
        public float FontSize
        {
            get
            {
                return fontSize;
            }

            set
            {
                fontSize = value;
            }
        }

        [XmlAttribute]
        public int Lines
        {
            get
            {
                return lines;
            }

            set
            {
                lines = value;
            }
        }

        [XmlAttribute]
        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }

        [XmlAttribute]
        public int X
        {
            get
            {
                return this.x;
            }

            set
            {
                this.x = value;
            }
        }

        [XmlAttribute]
        public int Y
        {
            get
            {
                return this.y;
            }

            set
            {
                this.y = value;
            }
        }

        /// <summary>
        /// Example: ColorValue -65536, that is 0xFFFF0000, yields opaque red. The alpha byte comes
        /// from the value too, so 0x00FF0000 (16711680) is fully transparent.
        /// </summary>
        [XmlIgnore]
        public Color Color
        {
            get
            {
                return Color.FromArgb(this.ColorValue);
            }
        }

        [XmlAttribute]
        public int ColorValue
        {
            get
            {
                return this.colorValue;
            }

            set
            {
                this.colorValue = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to build instances while reading.
        /// </summary>
        public VisualItem()
        {
        }

        /// <summary>
        /// Font size arrives as an int and is widened to float. Position, line count and colour
        /// stay at zero, and a zero colour is fully transparent black.
        /// </summary>
        public VisualItem(int index, VisualType visualType, int fontSize, string text)
        {
            this.Index = index;
            this.VisualType = visualType;
            this.FontSize = fontSize;
            this.Text = text;
        }
    }
}
