namespace KCollect.Context
{
    using JalmeTro.MobileForms.Common;

    /// <summary>
    /// Kontext uchovavajici informace pro ItemListControl
    /// </summary>
    public class ItemContext : Context
    {
        /// <summary>
        /// Header whose items are loaded; it is matched against the items' HeaderId.
        /// </summary>
        public int IdHeader { get; set; }
        public KCollect.Entities.Header Header { get; set; }
        /// <summary>
        /// Set to the picked item when the user confirms with Ok.
        /// </summary>
        public KCollect.Entities.Item Item { get; set; }
        public string Type { get; set; }
        public StateMachine.VisualMapping Mapping { get; set; }
        public KCollect.Entities.CodeBook CodeBookItem { get; set; }
    }

    /// <summary>
    /// Kontext uchovavajici informace pro ItemListControl
    /// </summary>
    public class ItemShowContext : ItemContext
    {
    }
}
