/*
 * Extends the generic record with two more text slots, three more int slots and a second decimal,
 * all plain get/set pairs. Because they are public instance properties, name-based reflection
 * lookups like those in BaseMapping can reach them by name, for example with Property set to
 * "Text3".
 */
namespace KCollect.Entities
{
    public class CodeBook : BaseEntity
    {
        private string _text3;
        private string _text4;
        private int _int2;
        private int _int3;
        private int _int4;
        private decimal _decimal2;
        public string Text3
        {
            get { return this._text3; }
            set { this._text3 = value; }
        }

        public string Text4
        {
            get { return this._text4; }
            set { this._text4 = value; }
        }

        public int Int2
        {
            get { return this._int2; }
            set { this._int2 = value; }
        }

        public int Int3
        {
            get { return this._int3; }
            set { this._int3 = value; }
        }

        public int Int4
        {
            get { return this._int4; }
            set { this._int4 = value; }
        }

        public decimal Decimal2
        {
            get { return this._decimal2; }
            set { this._decimal2 = value; }
        }
    }
}
