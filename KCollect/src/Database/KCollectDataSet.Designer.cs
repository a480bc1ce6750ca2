namespace KCollect.Database {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class KCollectDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HeaderItemsRow : global::System.Data.DataRow {
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsQuestionId {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsQuestionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsQuestionId\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsQuestionIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsType {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsType\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsText1 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsText1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsText1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsText1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsText2 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsText2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsText2\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsText2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsText3 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsText3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsText3\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsText3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsText4 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsText4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsText4\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsText4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsText5 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsText5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsText5\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsText5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemsText6 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.ItemsText6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsText6\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsText6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemsInt1 {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.ItemsInt1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsInt1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsInt1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemsInt2 {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.ItemsInt2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsInt2\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsInt2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ItemsDecimal1 {
                get {
                    try {
                        return ((decimal)(this[this.tableHeaderItems.ItemsDecimal1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsDecimal1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsDecimal1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ItemsDecimal2 {
                get {
                    try {
                        return ((decimal)(this[this.tableHeaderItems.ItemsDecimal2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsDecimal2\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsDecimal2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ItemsDateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaderItems.ItemsDateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsDateCreated\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsDateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ItemsDateTime1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaderItems.ItemsDateTime1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsDateTime1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsDateTime1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ItemsDateTime2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaderItems.ItemsDateTime2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsDateTime2\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsDateTime2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemsUserId {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.ItemsUserIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsUserId\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsUserIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull() {
                return this.IsNull(this.tableHeaderItems.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull() {
                this[this.tableHeaderItems.IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull() {
                return this.IsNull(this.tableHeaderItems.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull() {
                this[this.tableHeaderItems.TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText1Null() {
                return this.IsNull(this.tableHeaderItems.Text1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText1Null() {
                this[this.tableHeaderItems.Text1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText2Null() {
                return this.IsNull(this.tableHeaderItems.Text2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText2Null() {
                this[this.tableHeaderItems.Text2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText3Null() {
                return this.IsNull(this.tableHeaderItems.Text3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText3Null() {
                this[this.tableHeaderItems.Text3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText4Null() {
                return this.IsNull(this.tableHeaderItems.Text4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText4Null() {
                this[this.tableHeaderItems.Text4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText5Null() {
                return this.IsNull(this.tableHeaderItems.Text5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText5Null() {
                this[this.tableHeaderItems.Text5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText6Null() {
                return this.IsNull(this.tableHeaderItems.Text6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText6Null() {
                this[this.tableHeaderItems.Text6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInt1Null() {
                return this.IsNull(this.tableHeaderItems.Int1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInt1Null() {
                this[this.tableHeaderItems.Int1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDecimal1Null() {
                return this.IsNull(this.tableHeaderItems.Decimal1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDecimal1Null() {
                this[this.tableHeaderItems.Decimal1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableHeaderItems.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableHeaderItems.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTime1Null() {
                return this.IsNull(this.tableHeaderItems.DateTime1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTime1Null() {
                this[this.tableHeaderItems.DateTime1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTime2Null() {
                return this.IsNull(this.tableHeaderItems.DateTime2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTime2Null() {
                this[this.tableHeaderItems.DateTime2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserIdNull() {
                return this.IsNull(this.tableHeaderItems.UserIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserIdNull() {
                this[this.tableHeaderItems.UserIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsIdNull() {
                return this.IsNull(this.tableHeaderItems.ItemsIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsIdNull() {
                this[this.tableHeaderItems.ItemsIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsQuestionIdNull() {
                return this.IsNull(this.tableHeaderItems.ItemsQuestionIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsQuestionIdNull() {
                this[this.tableHeaderItems.ItemsQuestionIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsTypeNull() {
                return this.IsNull(this.tableHeaderItems.ItemsTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsTypeNull() {
                this[this.tableHeaderItems.ItemsTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsText1Null() {
                return this.IsNull(this.tableHeaderItems.ItemsText1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsText1Null() {
                this[this.tableHeaderItems.ItemsText1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsText2Null() {
                return this.IsNull(this.tableHeaderItems.ItemsText2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsText2Null() {
                this[this.tableHeaderItems.ItemsText2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsText3Null() {
                return this.IsNull(this.tableHeaderItems.ItemsText3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsText3Null() {
                this[this.tableHeaderItems.ItemsText3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsText4Null() {
                return this.IsNull(this.tableHeaderItems.ItemsText4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsText4Null() {
                this[this.tableHeaderItems.ItemsText4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsText5Null() {
                return this.IsNull(this.tableHeaderItems.ItemsText5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsText5Null() {
                this[this.tableHeaderItems.ItemsText5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsText6Null() {
                return this.IsNull(this.tableHeaderItems.ItemsText6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsText6Null() {
                this[this.tableHeaderItems.ItemsText6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsInt1Null() {
                return this.IsNull(this.tableHeaderItems.ItemsInt1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsInt1Null() {
                this[this.tableHeaderItems.ItemsInt1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsInt2Null() {
                return this.IsNull(this.tableHeaderItems.ItemsInt2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsInt2Null() {
                this[this.tableHeaderItems.ItemsInt2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsDecimal1Null() {
                return this.IsNull(this.tableHeaderItems.ItemsDecimal1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsDecimal1Null() {
                this[this.tableHeaderItems.ItemsDecimal1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsDecimal2Null() {
                return this.IsNull(this.tableHeaderItems.ItemsDecimal2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsDecimal2Null() {
                this[this.tableHeaderItems.ItemsDecimal2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsDateCreatedNull() {
                return this.IsNull(this.tableHeaderItems.ItemsDateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsDateCreatedNull() {
                this[this.tableHeaderItems.ItemsDateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsDateTime1Null() {
                return this.IsNull(this.tableHeaderItems.ItemsDateTime1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsDateTime1Null() {
                this[this.tableHeaderItems.ItemsDateTime1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsDateTime2Null() {
                return this.IsNull(this.tableHeaderItems.ItemsDateTime2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsDateTime2Null() {
                this[this.tableHeaderItems.ItemsDateTime2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemsUserIdNull() {
                return this.IsNull(this.tableHeaderItems.ItemsUserIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemsUserIdNull() {
                this[this.tableHeaderItems.ItemsUserIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        public delegate void CodeBooksRowChangeEventHandler(object sender, CodeBooksRowChangeEvent e);
        
        public delegate void HeadersRowChangeEventHandler(object sender, HeadersRowChangeEvent e);
        
        public delegate void ItemsRowChangeEventHandler(object sender, ItemsRowChangeEvent e);
        
        public delegate void CodeBookTypesRowChangeEventHandler(object sender, CodeBookTypesRowChangeEvent e);
        
        public delegate void HeaderTypesRowChangeEventHandler(object sender, HeaderTypesRowChangeEvent e);
        
        public delegate void ItemTypesRowChangeEventHandler(object sender, ItemTypesRowChangeEvent e);
        
        public delegate void HeaderItemsRowChangeEventHandler(object sender, HeaderItemsRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CodeBooksRowChangeEvent : global::System.EventArgs {
            private CodeBooksRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBooksRowChangeEvent(CodeBooksRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBooksRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class HeadersRowChangeEvent : global::System.EventArgs {
            private HeadersRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeadersRowChangeEvent(HeadersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeadersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ItemsRowChangeEvent : global::System.EventArgs {
            private ItemsRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRowChangeEvent(ItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CodeBookTypesRowChangeEvent : global::System.EventArgs {
            private CodeBookTypesRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBookTypesRowChangeEvent(CodeBookTypesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBookTypesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class HeaderTypesRowChangeEvent : global::System.EventArgs {
            private HeaderTypesRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderTypesRowChangeEvent(HeaderTypesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderTypesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ItemTypesRowChangeEvent : global::System.EventArgs {
            private ItemTypesRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemTypesRowChangeEvent(ItemTypesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemTypesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class HeaderItemsRowChangeEvent : global::System.EventArgs {
            private HeaderItemsRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderItemsRowChangeEvent(HeaderItemsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderItemsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
