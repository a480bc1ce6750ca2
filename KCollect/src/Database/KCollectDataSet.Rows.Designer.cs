namespace KCollect.Database {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class KCollectDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HeadersRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaders.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'Headers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaders.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateTime1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaders.DateTime1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime1\' in table \'Headers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaders.DateTime1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateTime2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaders.DateTime2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime2\' in table \'Headers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaders.DateTime2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserId {
                get {
                    try {
                        return ((int)(this[this.tableHeaders.UserIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserId\' in table \'Headers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaders.UserIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemCount {
                get {
                    try {
                        return ((int)(this[this.tableHeaders.ItemCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemCount\' in table \'Headers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaders.ItemCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText1Null() {
                return this.IsNull(this.tableHeaders.Text1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText1Null() {
                this[this.tableHeaders.Text1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText2Null() {
                return this.IsNull(this.tableHeaders.Text2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText2Null() {
                this[this.tableHeaders.Text2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText3Null() {
                return this.IsNull(this.tableHeaders.Text3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText3Null() {
                this[this.tableHeaders.Text3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText4Null() {
                return this.IsNull(this.tableHeaders.Text4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText4Null() {
                this[this.tableHeaders.Text4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText5Null() {
                return this.IsNull(this.tableHeaders.Text5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText5Null() {
                this[this.tableHeaders.Text5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText6Null() {
                return this.IsNull(this.tableHeaders.Text6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText6Null() {
                this[this.tableHeaders.Text6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInt1Null() {
                return this.IsNull(this.tableHeaders.Int1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInt1Null() {
                this[this.tableHeaders.Int1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDecimal1Null() {
                return this.IsNull(this.tableHeaders.Decimal1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDecimal1Null() {
                this[this.tableHeaders.Decimal1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableHeaders.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableHeaders.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTime1Null() {
                return this.IsNull(this.tableHeaders.DateTime1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTime1Null() {
                this[this.tableHeaders.DateTime1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTime2Null() {
                return this.IsNull(this.tableHeaders.DateTime2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTime2Null() {
                this[this.tableHeaders.DateTime2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserIdNull() {
                return this.IsNull(this.tableHeaders.UserIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserIdNull() {
                this[this.tableHeaders.UserIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemCountNull() {
                return this.IsNull(this.tableHeaders.ItemCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemCountNull() {
                this[this.tableHeaders.ItemCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow[] GetItemsRows() {
                if ((this.Table.ChildRelations["FK_Items_Headers"] == null)) {
                    return new ItemsRow[0];
                }
                else {
                    return ((ItemsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Items_Headers"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ItemsRow : global::System.Data.DataRow {
            
            private ItemsDataTable tableItems;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItems = ((ItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    return ((int)(this[this.tableItems.IdColumn]));
                }
                set {
                    this[this.tableItems.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QuestionId {
                get {
                    return ((string)(this[this.tableItems.QuestionIdColumn]));
                }
                set {
                    this[this.tableItems.QuestionIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableItems.TypeColumn]));
                }
                set {
                    this[this.tableItems.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text1 {
                get {
                    try {
                        return ((string)(this[this.tableItems.Text1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text1\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Text1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text2 {
                get {
                    try {
                        return ((string)(this[this.tableItems.Text2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text2\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Text2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text3 {
                get {
                    try {
                        return ((string)(this[this.tableItems.Text3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text3\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Text3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text4 {
                get {
                    try {
                        return ((string)(this[this.tableItems.Text4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text4\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Text4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text5 {
                get {
                    try {
                        return ((string)(this[this.tableItems.Text5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text5\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Text5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text6 {
                get {
                    try {
                        return ((string)(this[this.tableItems.Text6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text6\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Text6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Int1 {
                get {
                    try {
                        return ((int)(this[this.tableItems.Int1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Int1\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Int1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Int2 {
                get {
                    try {
                        return ((int)(this[this.tableItems.Int2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Int2\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Int2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Decimal1 {
                get {
                    try {
                        return ((decimal)(this[this.tableItems.Decimal1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Decimal1\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Decimal1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Decimal2 {
                get {
                    try {
                        return ((decimal)(this[this.tableItems.Decimal2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Decimal2\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.Decimal2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableItems.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableItems.DateTime1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime1\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.DateTime1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableItems.DateTime2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime2\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.DateTime2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserId {
                get {
                    try {
                        return ((int)(this[this.tableItems.UserIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserId\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.UserIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderId {
                get {
                    try {
                        return ((int)(this[this.tableItems.HeaderIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderId\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.HeaderIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderRank {
                get {
                    try {
                        return ((int)(this[this.tableItems.HeaderRankColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderRank\' in table \'Items\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItems.HeaderRankColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeadersRow HeadersRow {
                get {
                    return ((HeadersRow)(this.GetParentRow(this.Table.ParentRelations["FK_Items_Headers"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Items_Headers"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText1Null() {
                return this.IsNull(this.tableItems.Text1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText1Null() {
                this[this.tableItems.Text1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText2Null() {
                return this.IsNull(this.tableItems.Text2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText2Null() {
                this[this.tableItems.Text2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText3Null() {
                return this.IsNull(this.tableItems.Text3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText3Null() {
                this[this.tableItems.Text3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText4Null() {
                return this.IsNull(this.tableItems.Text4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText4Null() {
                this[this.tableItems.Text4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText5Null() {
                return this.IsNull(this.tableItems.Text5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText5Null() {
                this[this.tableItems.Text5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsText6Null() {
                return this.IsNull(this.tableItems.Text6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetText6Null() {
                this[this.tableItems.Text6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInt1Null() {
                return this.IsNull(this.tableItems.Int1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInt1Null() {
                this[this.tableItems.Int1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInt2Null() {
                return this.IsNull(this.tableItems.Int2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInt2Null() {
                this[this.tableItems.Int2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDecimal1Null() {
                return this.IsNull(this.tableItems.Decimal1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDecimal1Null() {
                this[this.tableItems.Decimal1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDecimal2Null() {
                return this.IsNull(this.tableItems.Decimal2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDecimal2Null() {
                this[this.tableItems.Decimal2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableItems.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableItems.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTime1Null() {
                return this.IsNull(this.tableItems.DateTime1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTime1Null() {
                this[this.tableItems.DateTime1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTime2Null() {
                return this.IsNull(this.tableItems.DateTime2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTime2Null() {
                this[this.tableItems.DateTime2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserIdNull() {
                return this.IsNull(this.tableItems.UserIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserIdNull() {
                this[this.tableItems.UserIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderIdNull() {
                return this.IsNull(this.tableItems.HeaderIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderIdNull() {
                this[this.tableItems.HeaderIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderRankNull() {
                return this.IsNull(this.tableItems.HeaderRankColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderRankNull() {
                this[this.tableItems.HeaderRankColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CodeBookTypesRow : global::System.Data.DataRow {
            
            private CodeBookTypesDataTable tableCodeBookTypes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CodeBookTypesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCodeBookTypes = ((CodeBookTypesDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableCodeBookTypes.TypeColumn]));
                }
                set {
                    this[this.tableCodeBookTypes.TypeColumn] = value;
                }
            }
        }

        public class HeaderTypesRow : global::System.Data.DataRow {
            private HeaderTypesDataTable tableHeaderTypes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HeaderTypesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHeaderTypes = ((HeaderTypesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableHeaderTypes.TypeColumn]));
                }
                set {
                    this[this.tableHeaderTypes.TypeColumn] = value;
                }
            }
        }

        public class ItemTypesRow : global::System.Data.DataRow {
            private ItemTypesDataTable tableItemTypes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemTypesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItemTypes = ((ItemTypesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableItemTypes.TypeColumn]));
                }
                set {
                    this[this.tableItemTypes.TypeColumn] = value;
                }
            }
        }

        public partial class HeaderItemsRow : global::System.Data.DataRow {
            private HeaderItemsDataTable tableHeaderItems;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HeaderItemsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHeaderItems = ((HeaderItemsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text1 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.Text1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Text1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text2 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.Text2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text2\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Text2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text3 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.Text3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text3\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Text3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text4 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.Text4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text4\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Text4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text5 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.Text5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text5\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Text5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Text6 {
                get {
                    try {
                        return ((string)(this[this.tableHeaderItems.Text6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Text6\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Text6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Int1 {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.Int1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Int1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Int1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Decimal1 {
                get {
                    try {
                        return ((decimal)(this[this.tableHeaderItems.Decimal1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Decimal1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.Decimal1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaderItems.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaderItems.DateTime1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime1\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.DateTime1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHeaderItems.DateTime2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime2\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.DateTime2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserId {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.UserIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserId\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.UserIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemsId {
                get {
                    try {
                        return ((int)(this[this.tableHeaderItems.ItemsIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemsId\' in table \'HeaderItems\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableHeaderItems.ItemsIdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
