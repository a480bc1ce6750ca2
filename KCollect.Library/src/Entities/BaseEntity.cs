/*
 * Holds a generic record whose meaning comes from Type and a fixed set of slots: two texts, an
 * int, a decimal and two optional dates. The constructor starts Id at -1. The save actions in
 * VisualValidation treat any Id below zero as not yet stored.
 */
using System;

namespace KCollect.Entities
{
    public class BaseEntity
    {
        private int _id;
        private string _type;
        private string _text1;
        private string _text2;
        private int _int1;
        private decimal _decimal1;
        /// <summary>
        /// Both dates are nullable, so a record can leave either one unset instead of holding
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _datetime1;
        private DateTime? _datetime2;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Text1
        {
            get { return _text1; }
            set { _text1 = value; }
        }

        public string Text2
        {
            get { return _text2; }
            set { _text2 = value; }
        }

        public int Int1
        {
            get { return _int1; }
            set { _int1 = value; }
        }

        public decimal Decimal1
        {
            get { return _decimal1; }
            set { _decimal1 = value; }
        }

        public DateTime? DateTime1
        {
            get { return _datetime1; }
            set { _datetime1 = value; }
        }

        public DateTime? DateTime2
        {
            get { return _datetime2; }
            set { _datetime2 = value; }
        }
        public BaseEntity()
        {
            Id = -1;
        }
    }
}
