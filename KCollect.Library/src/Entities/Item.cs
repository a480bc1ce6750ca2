/*
 * Describes one item record that belongs to a header. It holds the owning header's id and a direct
 * Header reference, a question id, free text, integer and decimal fields, creation date, user id
 * and a rank within the header. VisualState's CreateItem sets IdHeader and Header together from
 * the current header. Nothing here keeps the two in step if either is changed later.
 */
using System;

namespace KCollect.Entities
{
    public class Item : BaseEntity
    {
        #region fields

        private int idHeader;
        private string idQuestion;
        private string text3;
        private string text4;
        private string text5;
        private string text6;
        private int int2;
        private decimal decimal2;
        private DateTime dateCreated;
        private int idUser;
        private int headerRank;
        private Header header;

        #endregion

        #region properties

        public int IdHeader { get => idHeader; set => idHeader = value; }

        public string IdQuestion { get => idQuestion; set => idQuestion = value; }

        public string Text3 { get => text3; set => text3 = value; }

        public string Text4 { get => text4; set => text4 = value; }

        public string Text5 { get => text5; set => text5 = value; }

        public string Text6 { get => text6; set => text6 = value; }

        public int Int2 { get => int2; set => int2 = value; }

        public decimal Decimal2 { get => decimal2; set => decimal2 = value; }

        public DateTime DateCreated { get => dateCreated; set => dateCreated = value; }

        public int IdUser { get => idUser; set => idUser = value; }

        public int HeaderRank { get => headerRank; set => headerRank = value; }



        #endregion

        public Header Header { get => header; set => header = value; }
    }
}
