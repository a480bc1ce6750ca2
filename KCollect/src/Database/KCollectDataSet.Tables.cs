/*
 * Declares the tables of KCollectDataSet and their columns. CodeBooks, Headers and Items hold
 * numbered text, int, decimal and DateTime columns; CodeBookTypes, HeaderTypes and ItemTypes each
 * hold one Type string; HeaderItems sets header columns beside item columns whose names carry an
 * Items prefix. Each constructor sets the table's name and calls InitClass between BeginInit and
 * EndInit. For CodeBooks, Headers, Items and the type tables, InitClass creates the columns in a
 * fixed order and keeps each in a field that a read-only property returns. Those tables also
 * override NewRowFromBuilder and GetRowType, so their rows are typed row classes that the indexer
 * casts back to.
 */
namespace KCollect.Database {
    
    
    public partial class KCollectDataSet {
        
        /// <summary>
        /// DebuggerNonUserCode, as on the members below, marks code that the debugger steps over
        /// when Just My Code is on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public KCollectDataSet() {
            // DataSetName is the root element name that WriteXml and WriteXmlSchema write, so
            // renaming it changes the shape of every saved dataset file.
            this.DataSetName = "KCollectDataSet";
            // Sets the XML namespace that is written with the dataset's elements and schema.
            this.Namespace = "http://tempuri.org/KCollectDataSet.xsd";
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CodeBooksDataTable : global::System.Data.TypedTableBase<CodeBooksRow> {
            
            /// <summary>
            /// One field per column, set once by InitClass and handed out by the property of the
            /// same name with Column appended. Indexing a row with the DataColumn avoids a lookup
            /// by name string.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            /// <summary>
            /// Type holds a string at ordinal 1. Every table here has a Type column of the same
            /// name, but each has its own column object.
            /// </summary>
            private global::System.Data.DataColumn columnType;
            
            /// <summary>
            /// Text1 to Text4 are the string slots, at ordinals 2 to 5.
            /// </summary>
            private global::System.Data.DataColumn columnText1;
            
            private global::System.Data.DataColumn columnText2;
            
            private global::System.Data.DataColumn columnText3;
            
            private global::System.Data.DataColumn columnText4;
            
            /// <summary>
            /// Int1 to Int4 follow the text columns; CodeBooks is the only table here with Int3 and
            /// Int4.
            /// </summary>
            private global::System.Data.DataColumn columnInt1;
            
            private global::System.Data.DataColumn columnInt2;
            
            private global::System.Data.DataColumn columnInt3;
            
            private global::System.Data.DataColumn columnInt4;
            
            /// <summary>
            /// Decimal1 and Decimal2 hold decimal values, at ordinals 10 and 11.
            /// </summary>
            private global::System.Data.DataColumn columnDecimal1;
            
            private global::System.Data.DataColumn columnDecimal2;
            
            /// <summary>
            /// CodeBooks has DateTime1 and DateTime2 but, unlike Headers and Items, no DateCreated
            /// column.
            /// </summary>
            private global::System.Data.DataColumn columnDateTime1;
            
            private global::System.Data.DataColumn columnDateTime2;
            
            /// <summary>
            /// Sets the name, then builds the columns between BeginInit and EndInit. Each instance
            /// gets its own new DataColumn objects, because the fields belong to the instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBooksDataTable() {
                // TableName is the key for DataSet.Tables and the element name of each CodeBooks
                // row in the dataset's XML.
                this.TableName = "CodeBooks";
                // BeginInit marks the table as being initialized while InitClass adds its columns.
                // EndInit must follow it, as here, to end that state.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the same DataColumn object on every call; it is set in the constructor, so
            /// it is not null once the table exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            /// <summary>
            /// This property, like the other column properties, has no setter, so the set of column
            /// objects is fixed when the table is built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text1Column {
                get {
                    return this.columnText1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text2Column {
                get {
                    return this.columnText2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text3Column {
                get {
                    return this.columnText3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text4Column {
                get {
                    return this.columnText4;
                }
            }
            
            /// <summary>
            /// The four int slots; table.Int1Column.Ordinal is 6.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int1Column {
                get {
                    return this.columnInt1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int2Column {
                get {
                    return this.columnInt2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int3Column {
                get {
                    return this.columnInt3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int4Column {
                get {
                    return this.columnInt4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Decimal1Column {
                get {
                    return this.columnDecimal1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Decimal2Column {
                get {
                    return this.columnDecimal2;
                }
            }
            
            /// <summary>
            /// The DateTimeMode of these two column objects governs how this table's dates are
            /// written to XML.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime1Column {
                get {
                    return this.columnDateTime1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime2Column {
                get {
                    return this.columnDateTime2;
                }
            }
            
            /// <summary>
            /// Rows.Count includes rows marked Deleted until AcceptChanges. With three unchanged
            /// rows and one Delete(), Count stays 3, and it falls to 2 after AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// CodeBooksRow. An index outside 0 to Count - 1 throws IndexOutOfRangeException, and a
            /// row marked Deleted is still returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBooksRow this[int index] {
                get {
                    return ((CodeBooksRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds the 14 columns in order, which fixes their ordinals: Id 0, Type 1, Text1 to
            /// Text4 2 to 5, Int1 to Int4 6 to 9, Decimal1 and Decimal2 10 and 11, DateTime1 and
            /// DateTime2 12 and 13. An ItemArray or LoadDataRow value array must follow this order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is made with a null expression, so it stores values rather than
                // computing them. No key, default value or null rule is set, so Id may be DBNull
                // and may repeat.
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                // Columns.Add throws DuplicateNameException when the table already has a column of
                // that name, so a new column needs a name not used above.
                base.Columns.Add(this.columnId);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                // The text columns keep the default MaxLength of -1, so a string of any length is
                // stored in memory.
                this.columnText1 = new global::System.Data.DataColumn("Text1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText1);
                this.columnText2 = new global::System.Data.DataColumn("Text2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText2);
                this.columnText3 = new global::System.Data.DataColumn("Text3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText3);
                // Text4 is the last text column; the int columns follow from ordinal 6.
                this.columnText4 = new global::System.Data.DataColumn("Text4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText4);
                // Setting a value that can't be converted to int, such as the string abc, throws
                // ArgumentException from the row. A string such as 42 is converted to the number
                // 42.
                this.columnInt1 = new global::System.Data.DataColumn("Int1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt1);
                this.columnInt2 = new global::System.Data.DataColumn("Int2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt2);
                this.columnInt3 = new global::System.Data.DataColumn("Int3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt3);
                this.columnInt4 = new global::System.Data.DataColumn("Int4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt4);
                // decimal keeps base-10 values exact: 0.1 plus 0.2 is stored as 0.3, where a
                // double column would hold 0.30000000000000004.
                this.columnDecimal1 = new global::System.Data.DataColumn("Decimal1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimal1);
                // Decimal2 sits at ordinal 11. A value such as 12.50 keeps its trailing zero as
                // decimal scale.
                this.columnDecimal2 = new global::System.Data.DataColumn("Decimal2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimal2);
                // A DateTime column keeps the default DateTimeMode, UnspecifiedLocal, under which
                // WriteXml writes the value with the local time offset.
                this.columnDateTime1 = new global::System.Data.DataColumn("DateTime1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime1);
                // DateTime2 is the last column added, ordinal 13, so this table's ItemArray has 14
                // entries.
                this.columnDateTime2 = new global::System.Data.DataColumn("DateTime2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime2);
            }
            
            /// <summary>
            /// DataTable calls this whenever it makes a row, as in NewRow or Rows.Add with values,
            /// so each row in the table is a CodeBooksRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // The builder is handed straight to the row constructor. DataTable supplies it, so
                // other code makes rows through NewRow rather than calling this.
                return new CodeBooksRow(builder);
            }
            
            /// <summary>
            /// DataTable uses this type when it allocates arrays of rows, such as the one Select
            /// returns, so those arrays can be cast to CodeBooksRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CodeBooksRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class HeadersDataTable : global::System.Data.TypedTableBase<HeadersRow> {
            
            /// <summary>
            /// Headers has 15 columns. Compared with CodeBooks it adds Text5 and Text6, keeps a
            /// single Int1 and Decimal1, and adds DateCreated, UserId and ItemCount.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnType;
            
            private global::System.Data.DataColumn columnText1;
            
            private global::System.Data.DataColumn columnText2;
            
            private global::System.Data.DataColumn columnText3;
            
            private global::System.Data.DataColumn columnText4;
            
            /// <summary>
            /// Text5 and Text6 extend the text slots to six, where CodeBooks stops at Text4.
            /// </summary>
            private global::System.Data.DataColumn columnText5;
            
            private global::System.Data.DataColumn columnText6;
            
            private global::System.Data.DataColumn columnInt1;
            
            private global::System.Data.DataColumn columnDecimal1;
            
            /// <summary>
            /// DateCreated is a DateTime column kept apart from DateTime1 and DateTime2.
            /// </summary>
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateTime1;
            
            private global::System.Data.DataColumn columnDateTime2;
            
            /// <summary>
            /// UserId and ItemCount are the last two columns, at ordinals 13 and 14.
            /// </summary>
            private global::System.Data.DataColumn columnUserId;
            
            private global::System.Data.DataColumn columnItemCount;
            
            /// <summary>
            /// Built like CodeBooksDataTable: the name first, then its columns inside BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeadersDataTable() {
                // Headers is the name under which the DataSet holds this table and the XML element
                // name of each header row.
                this.TableName = "Headers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the same DataColumn object on every call. It belongs to this table instance
            /// only, so using it to index a row of another Headers table throws ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text1Column {
                get {
                    return this.columnText1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text2Column {
                get {
                    return this.columnText2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text3Column {
                get {
                    return this.columnText3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text4Column {
                get {
                    return this.columnText4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text5Column {
                get {
                    return this.columnText5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text6Column {
                get {
                    return this.columnText6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int1Column {
                get {
                    return this.columnInt1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Decimal1Column {
                get {
                    return this.columnDecimal1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime1Column {
                get {
                    return this.columnDateTime1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime2Column {
                get {
                    return this.columnDateTime2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIdColumn {
                get {
                    return this.columnUserId;
                }
            }
            
            /// <summary>
            /// ItemCountColumn exists in Headers only; HeaderItems has no matching column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemCountColumn {
                get {
                    return this.columnItemCount;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including those marked Deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the index to HeadersRow; NewRowFromBuilder below is what makes the
            /// cast hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeadersRow this[int index] {
                get {
                    return ((HeadersRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Ordinals follow the add order: Id 0, Type 1, Text1 to Text6 2 to 7, Int1 8, Decimal1
            /// 9, DateCreated 10, DateTime1 11, DateTime2 12, UserId 13, ItemCount 14. So ItemArray
            /// has 15 entries and ItemArray[10] is DateCreated.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Id, Type and Text1 to Text4 keep the order used in CodeBooks, so ordinals 0 to 5
                // mean the same in both tables.
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnText1 = new global::System.Data.DataColumn("Text1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText1);
                this.columnText2 = new global::System.Data.DataColumn("Text2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText2);
                this.columnText3 = new global::System.Data.DataColumn("Text3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText3);
                this.columnText4 = new global::System.Data.DataColumn("Text4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText4);
                // Text5 and Text6 take ordinals 6 and 7, where CodeBooks has Int1 and Int2; from
                // here on the two tables' ordinals differ.
                this.columnText5 = new global::System.Data.DataColumn("Text5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText5);
                this.columnText6 = new global::System.Data.DataColumn("Text6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText6);
                this.columnInt1 = new global::System.Data.DataColumn("Int1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt1);
                // Headers has only one decimal column, so Decimal1 at ordinal 9 sits directly
                // before DateCreated.
                this.columnDecimal1 = new global::System.Data.DataColumn("Decimal1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimal1);
                // No DefaultValue is set, so a new row holds DBNull in DateCreated until code sets
                // it.
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                // DateTime1 and DateTime2 come after DateCreated, at ordinals 11 and 12.
                this.columnDateTime1 = new global::System.Data.DataColumn("DateTime1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime1);
                this.columnDateTime2 = new global::System.Data.DataColumn("DateTime2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime2);
                // UserId, at ordinal 13, is an int like Id; no relation to another table is set up
                // for it here.
                this.columnUserId = new global::System.Data.DataColumn("UserId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserId);
                // ItemCount is a stored int with no expression. It changes only when code writes
                // it and is not worked out from the Items table.
                this.columnItemCount = new global::System.Data.DataColumn("ItemCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemCount);
            }
            
            /// <summary>
            /// Makes every row created by this table a HeadersRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HeadersRow(builder);
            }
            
            /// <summary>
            /// Row arrays that the table allocates, as for Select, are HeadersRow arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(HeadersRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ItemsDataTable : global::System.Data.TypedTableBase<ItemsRow> {
            
            /// <summary>
            /// Items has 19 columns: the Headers columns without ItemCount, plus QuestionId after
            /// Id, a second Int and a second Decimal, and HeaderId and HeaderRank at the end.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            /// <summary>
            /// QuestionId is a string while Id is an int, so a numeric question code is stored as
            /// text, and 7 and 07 are different values.
            /// </summary>
            private global::System.Data.DataColumn columnQuestionId;
            
            private global::System.Data.DataColumn columnType;
            
            /// <summary>
            /// Text1 to Text6 sit at ordinals 3 to 8 here, one place later than in Headers.
            /// </summary>
            private global::System.Data.DataColumn columnText1;
            
            private global::System.Data.DataColumn columnText2;
            
            private global::System.Data.DataColumn columnText3;
            
            private global::System.Data.DataColumn columnText4;
            
            private global::System.Data.DataColumn columnText5;
            
            private global::System.Data.DataColumn columnText6;
            
            private global::System.Data.DataColumn columnInt1;
            
            /// <summary>
            /// Int2 and Decimal2, which Headers lacks, give Items two int and two decimal slots.
            /// </summary>
            private global::System.Data.DataColumn columnInt2;
            
            private global::System.Data.DataColumn columnDecimal1;
            
            private global::System.Data.DataColumn columnDecimal2;
            
            /// <summary>
            /// DateCreated is at ordinal 13 here, against 10 in Headers.
            /// </summary>
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateTime1;
            
            private global::System.Data.DataColumn columnDateTime2;
            
            private global::System.Data.DataColumn columnUserId;
            
            /// <summary>
            /// HeaderId is an int like Headers.Id; no DataRelation or constraint ties the two in
            /// this table's setup.
            /// </summary>
            private global::System.Data.DataColumn columnHeaderId;
            
            /// <summary>
            /// HeaderRank is the last column, at ordinal 18.
            /// </summary>
            private global::System.Data.DataColumn columnHeaderRank;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsDataTable() {
                // Items is this table's DataSet key and the XML element name of each item row.
                this.TableName = "Items";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Read-only: the column object can't be replaced, though its settings, such as
            /// AllowDBNull, can still be changed through it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuestionIdColumn {
                get {
                    return this.columnQuestionId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text1Column {
                get {
                    return this.columnText1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text2Column {
                get {
                    return this.columnText2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text3Column {
                get {
                    return this.columnText3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text4Column {
                get {
                    return this.columnText4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text5Column {
                get {
                    return this.columnText5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text6Column {
                get {
                    return this.columnText6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int1Column {
                get {
                    return this.columnInt1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int2Column {
                get {
                    return this.columnInt2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Decimal1Column {
                get {
                    return this.columnDecimal1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Decimal2Column {
                get {
                    return this.columnDecimal2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime1Column {
                get {
                    return this.columnDateTime1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime2Column {
                get {
                    return this.columnDateTime2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIdColumn {
                get {
                    return this.columnUserId;
                }
            }
            
            /// <summary>
            /// Works with a DataView RowFilter such as HeaderId = 5 to show one header's items. The
            /// filter text matches by column name, so renaming the column breaks such strings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeaderIdColumn {
                get {
                    return this.columnHeaderId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeaderRankColumn {
                get {
                    return this.columnHeaderRank;
                }
            }
            
            /// <summary>
            /// Includes deleted rows that are not yet accepted, like the Count of the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the row at the index as an ItemsRow. This includes a row marked Deleted,
            /// whose values can then be read only in their Original version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemsRow this[int index] {
                get {
                    return ((ItemsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Ordinals: Id 0, QuestionId 1, Type 2, Text1 to Text6 3 to 8, Int1 9, Int2 10,
            /// Decimal1 11, Decimal2 12, DateCreated 13, DateTime1 14, DateTime2 15, UserId 16,
            /// HeaderId 17, HeaderRank 18. Because QuestionId comes second, Type is ordinal 2 here
            /// but 1 in Headers, so positional code can't be shared between the two tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                // QuestionId is added second, right after Id, as a string column.
                this.columnQuestionId = new global::System.Data.DataColumn("QuestionId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuestionId);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnText1 = new global::System.Data.DataColumn("Text1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText1);
                this.columnText2 = new global::System.Data.DataColumn("Text2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText2);
                this.columnText3 = new global::System.Data.DataColumn("Text3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText3);
                this.columnText4 = new global::System.Data.DataColumn("Text4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText4);
                this.columnText5 = new global::System.Data.DataColumn("Text5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText5);
                this.columnText6 = new global::System.Data.DataColumn("Text6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText6);
                this.columnInt1 = new global::System.Data.DataColumn("Int1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt1);
                this.columnInt2 = new global::System.Data.DataColumn("Int2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt2);
                this.columnDecimal1 = new global::System.Data.DataColumn("Decimal1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimal1);
                this.columnDecimal2 = new global::System.Data.DataColumn("Decimal2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimal2);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateTime1 = new global::System.Data.DataColumn("DateTime1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime1);
                this.columnDateTime2 = new global::System.Data.DataColumn("DateTime2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime2);
                // UserId is at ordinal 16, followed by the two header link columns.
                this.columnUserId = new global::System.Data.DataColumn("UserId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserId);
                // HeaderId and HeaderRank are plain stored ints. Nothing in this setup checks that
                // HeaderId names an existing header or that HeaderRank values are distinct.
                this.columnHeaderId = new global::System.Data.DataColumn("HeaderId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeaderId);
                this.columnHeaderRank = new global::System.Data.DataColumn("HeaderRank", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeaderRank);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row this table makes is an ItemsRow, which the indexer relies on.
                return new ItemsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ItemsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CodeBookTypesDataTable : global::System.Data.TypedTableBase<CodeBookTypesRow> {
            
            /// <summary>
            /// The only column: CodeBookTypes rows carry nothing but a Type string.
            /// </summary>
            private global::System.Data.DataColumn columnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBookTypesDataTable() {
                // CodeBookTypes is the table's key in the DataSet and the XML element name of its
                // rows.
                this.TableName = "CodeBookTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// TypeColumn is the table's only column, Columns[0].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            /// <summary>
            /// Count is Rows.Count, with deleted but unaccepted rows included.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to CodeBookTypesRow; any index from 0 to Count - 1 is valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CodeBookTypesRow this[int index] {
                get {
                    return ((CodeBookTypesRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Type is ordinal 0 and the sole ItemArray entry. No unique constraint is added, so
            /// the same Type string can be stored in two rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CodeBookTypesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CodeBookTypesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class HeaderTypesDataTable : global::System.Data.TypedTableBase<HeaderTypesRow> {
            
            /// <summary>
            /// HeaderTypes has the same one-column shape as CodeBookTypes, with Type at ordinal 0.
            /// </summary>
            private global::System.Data.DataColumn columnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderTypesDataTable() {
                this.TableName = "HeaderTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderTypesRow this[int index] {
                get {
                    return ((HeaderTypesRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // A plain string column with no key or constraint, so both duplicate and DBNull
                // Type values are accepted.
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row made by this table is a HeaderTypesRow, which the indexer relies on.
                return new HeaderTypesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(HeaderTypesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ItemTypesDataTable : global::System.Data.TypedTableBase<ItemTypesRow> {
            
            /// <summary>
            /// ItemTypes, the third one-column table, also keeps only a Type string.
            /// </summary>
            private global::System.Data.DataColumn columnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemTypesDataTable() {
                // The name ItemTypes keys the table in the DataSet.
                this.TableName = "ItemTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemTypesRow this[int index] {
                get {
                    return ((ItemTypesRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Type is a string at ordinal 0 with nulls allowed, the same settings as the other
                // two type tables.
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes every row of this table an ItemTypesRow.
                return new ItemTypesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ItemTypesRow);
            }
        }
        
        public partial class HeaderItemsDataTable {
            
            /// <summary>
            /// The first fourteen column fields match the Headers columns from Id to UserId,
            /// leaving out ItemCount.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnType;
            
            private global::System.Data.DataColumn columnText1;
            
            private global::System.Data.DataColumn columnText2;
            
            private global::System.Data.DataColumn columnText3;
            
            private global::System.Data.DataColumn columnText4;
            
            private global::System.Data.DataColumn columnText5;
            
            private global::System.Data.DataColumn columnText6;
            
            private global::System.Data.DataColumn columnInt1;
            
            /// <summary>
            /// A single decimal field for the header part, matching the one Decimal1 in Headers.
            /// </summary>
            private global::System.Data.DataColumn columnDecimal1;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateTime1;
            
            private global::System.Data.DataColumn columnDateTime2;
            
            /// <summary>
            /// UserId closes the header part of the column fields.
            /// </summary>
            private global::System.Data.DataColumn columnUserId;
            
            /// <summary>
            /// From here the fields carry an Items prefix and match the Items columns from Id to
            /// UserId, leaving out HeaderId and HeaderRank. The prefix lets header and item columns
            /// of the same name, such as Id, share one table, since a column name may appear only
            /// once.
            /// </summary>
            private global::System.Data.DataColumn columnItemsId;
            
            /// <summary>
            /// ItemsQuestionId matches the item's QuestionId, and ItemsId before it matches the
            /// item's Id, which is kept apart from the header Id field above.
            /// </summary>
            private global::System.Data.DataColumn columnItemsQuestionId;
            
            private global::System.Data.DataColumn columnItemsType;
            
            private global::System.Data.DataColumn columnItemsText1;
            
            private global::System.Data.DataColumn columnItemsText2;
            
            private global::System.Data.DataColumn columnItemsText3;
            
            private global::System.Data.DataColumn columnItemsText4;
            
            private global::System.Data.DataColumn columnItemsText5;
            
            private global::System.Data.DataColumn columnItemsText6;
            
            private global::System.Data.DataColumn columnItemsInt1;
            
            private global::System.Data.DataColumn columnItemsInt2;
            
            /// <summary>
            /// The item part keeps both Decimal1 and Decimal2, as Items does.
            /// </summary>
            private global::System.Data.DataColumn columnItemsDecimal1;
            
            private global::System.Data.DataColumn columnItemsDecimal2;
            
            private global::System.Data.DataColumn columnItemsDateCreated;
            
            private global::System.Data.DataColumn columnItemsDateTime1;
            
            private global::System.Data.DataColumn columnItemsDateTime2;
            
            /// <summary>
            /// ItemsUserId is the last column field of the table.
            /// </summary>
            private global::System.Data.DataColumn columnItemsUserId;
            
            private HeaderItemsRowChangeEventHandler cc;
            
            private HeaderItemsRowChangeEventHandler cd;
            
            private HeaderItemsRowChangeEventHandler ce;
            
            private HeaderItemsRowChangeEventHandler cf;
            
            /// <summary>
            /// Built the same way as the other tables: the name HeaderItems, then InitClass between
            /// BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderItemsDataTable() {
                // HeaderItems is the DataSet key and the XML row element name for this table.
                this.TableName = "HeaderItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// IdColumn here is the header's Id; the item's Id is ItemsIdColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text1Column {
                get {
                    return this.columnText1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text2Column {
                get {
                    return this.columnText2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text3Column {
                get {
                    return this.columnText3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text4Column {
                get {
                    return this.columnText4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text5Column {
                get {
                    return this.columnText5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Text6Column {
                get {
                    return this.columnText6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int1Column {
                get {
                    return this.columnInt1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Decimal1Column {
                get {
                    return this.columnDecimal1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime1Column {
                get {
                    return this.columnDateTime1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTime2Column {
                get {
                    return this.columnDateTime2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIdColumn {
                get {
                    return this.columnUserId;
                }
            }
            
            /// <summary>
            /// The item's own Id, kept apart from IdColumn, which is the header's. Read the right
            /// one when matching rows back to Headers or Items.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsIdColumn {
                get {
                    return this.columnItemsId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsQuestionIdColumn {
                get {
                    return this.columnItemsQuestionId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsTypeColumn {
                get {
                    return this.columnItemsType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsText1Column {
                get {
                    return this.columnItemsText1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsText2Column {
                get {
                    return this.columnItemsText2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsText3Column {
                get {
                    return this.columnItemsText3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsText4Column {
                get {
                    return this.columnItemsText4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsText5Column {
                get {
                    return this.columnItemsText5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsText6Column {
                get {
                    return this.columnItemsText6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsInt1Column {
                get {
                    return this.columnItemsInt1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsInt2Column {
                get {
                    return this.columnItemsInt2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsDecimal1Column {
                get {
                    return this.columnItemsDecimal1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsDecimal2Column {
                get {
                    return this.columnItemsDecimal2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsDateCreatedColumn {
                get {
                    return this.columnItemsDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsDateTime1Column {
                get {
                    return this.columnItemsDateTime1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsDateTime2Column {
                get {
                    return this.columnItemsDateTime2;
                }
            }
            
            /// <summary>
            /// ItemsUserId is the item's user column; UserIdColumn above is the header's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemsUserIdColumn {
                get {
                    return this.columnItemsUserId;
                }
            }
            
            /// <summary>
            /// Counts all rows in Rows, including those marked Deleted until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the index to HeaderItemsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderItemsRow this[int index] {
                get {
                    return ((HeaderItemsRow)(this.Rows[index]));
                }
            }
        }
    }
}
