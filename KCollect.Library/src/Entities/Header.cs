/*
 * Describes a header record that groups items: free text fields, creation date, user id, a stored
 * item count and the list of its items. ItemCount is a separate field, and this class does not
 * keep it in step with Items.
 */
using System;
using System.Collections.Generic;

namespace KCollect.Entities
{
    public class Header : BaseEntity
    {
        #region fields
        private string text3;
        private string text4;
        private string text5;
        private string text6;
        private DateTime dateCreated;
        private int userId;
        private int itemCount;
        private List<Item> items;
        #endregion

        #region properties
        public string Text3 { get => text3; set => text3 = value; }

        public string Text4 { get => text4; set => text4 = value; }

        public string Text5 { get => text5; set => text5 = value; }

        public string Text6 { get => text6; set => text6 = value; }

        public DateTime DateCreated { get => dateCreated; set => dateCreated = value; }

        public int UserId { get => userId; set => userId = value; }


        public int ItemCount { get => itemCount; set => itemCount = value; }

        #endregion

        public List<Item> Items { get => items; set => items = value; }

        /// <summary>
        /// Items starts empty, so VisualState's CreateItem can append to it without a null check.
        /// </summary>
        public Header() : base()
        {
            Items = new List<Item>();
        }
    }
}
