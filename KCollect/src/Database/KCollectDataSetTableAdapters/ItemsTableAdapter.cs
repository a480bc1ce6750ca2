/*
 * Moves rows between the Items table of a SQL Server Compact database and
 * KCollectDataSet.ItemsDataTable, using one lazily built SqlCeDataAdapter and an array of thirteen
 * prepared SqlCeCommand objects that all share one SqlCeConnection. Each Fill or GetData method
 * points the adapter's SelectCommand at one query command, binds its parameters by index and lets
 * the adapter load the rows. The Update overloads hand changed rows to the adapter, whose insert,
 * update and delete commands write them back. Insert1, Update1 and the delete methods run one
 * command directly. Every query also computes a HeaderRank column.
 */
namespace KCollect.Database.KCollectDataSetTableAdapters {
    using System;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemsTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built by InitAdapter on the first read of Adapter and kept for the life of this object.
        /// Its insert, update and delete commands stay fixed. Its SelectCommand is whichever query
        /// command the most recent Fill or GetData method assigned.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        /// <summary>
        /// The single connection behind every command in this class. It stays null until Connection
        /// is first read, which makes InitConnection create it, or until a caller assigns one
        /// through the Connection setter.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        /// <summary>
        /// Thirteen commands that InitCommandCollection builds together. Each public method reaches
        /// its command only by array index and sets that command's parameters by position, so the
        /// slot numbers and parameter indexes below must match the order used in
        /// InitCommandCollection. Parameter values stay on these shared objects between calls,
        /// which is why every method rebinds all parameters of its command before running it.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;

        /// <summary>
        /// Decides whether the Fill methods empty the target table before loading. The GetData
        /// methods never read it, because they always load into a newly created table.
        /// </summary>
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ItemsTableAdapter() {
            // Clearing is the default, so a Fill call replaces the table's contents unless a
            // caller turns this off.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            // The first access builds the adapter and its three write commands. That access can
            // come from any Fill, GetData or Update method, or from the Connection setter.
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            // Creating the connection here does not open it. The methods below open and close it
            // as needed, and so does the adapter's Fill.
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is assigned before Adapter or CommandCollection is read below. Reading
                // either for the first time runs an Init method that copies this.Connection into
                // each new command, so with this order freshly built commands already receive the
                // new value.
                this._connection = value;
                // Commands built earlier still reference the old connection object, so each write
                // command of the adapter is repointed explicitly.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Repoints all entries of the array. The adapter's current SelectCommand is one of
                // these same objects, so it is covered too.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlServerCe.SqlCeCommand[] CommandCollection {
            get {
                // The whole array is built at once on first use. Building it reads Connection,
                // which may in turn create the connection.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // No SelectCommand is set here. Each Fill and GetData method assigns one before
            // loading, so the adapter never loads with a query left unset by this class.
            this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
            // Maps the adapter's default result name "Table" onto the dataset table Items. Each
            // result column maps onto the DataTable column of the same name, so Fill places all
            // nineteen columns by name, HeaderRank included.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Items";
            tableMapping.ColumnMappings.Add("Id", "Id");
            tableMapping.ColumnMappings.Add("QuestionId", "QuestionId");
            tableMapping.ColumnMappings.Add("Type", "Type");
            tableMapping.ColumnMappings.Add("Text1", "Text1");
            tableMapping.ColumnMappings.Add("Text2", "Text2");
            tableMapping.ColumnMappings.Add("Text3", "Text3");
            tableMapping.ColumnMappings.Add("Text4", "Text4");
            tableMapping.ColumnMappings.Add("Text5", "Text5");
            tableMapping.ColumnMappings.Add("Text6", "Text6");
            tableMapping.ColumnMappings.Add("Int1", "Int1");
            tableMapping.ColumnMappings.Add("Int2", "Int2");
            tableMapping.ColumnMappings.Add("Decimal1", "Decimal1");
            tableMapping.ColumnMappings.Add("Decimal2", "Decimal2");
            tableMapping.ColumnMappings.Add("DateCreated", "DateCreated");
            tableMapping.ColumnMappings.Add("DateTime1", "DateTime1");
            tableMapping.ColumnMappings.Add("DateTime2", "DateTime2");
            tableMapping.ColumnMappings.Add("UserId", "UserId");
            tableMapping.ColumnMappings.Add("HeaderId", "HeaderId");
            // HeaderRank is not a stored column. Every query in this class computes it, and
            // neither write command sends it back to the database.
            tableMapping.ColumnMappings.Add("HeaderRank", "HeaderRank");
            this._adapter.TableMappings.Add(tableMapping);
            // Adapter.Update runs this command for rows in the Deleted state.
            this._adapter.DeleteCommand = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM Items\r\nWHERE        (Id = @id)";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // The key comes from the row's Original version, because a deleted row has no Current
            // values. If the delete affects no database row, Adapter.Update stops with a
            // DBConcurrencyException.
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Id", global::System.Data.DataRowVersion.Original, null));
            // Adapter.Update runs this command for Added rows. Id is not in the column list, so
            // the database assigns it. The statement reads nothing back, so the new row's Id in
            // the DataTable is not refreshed from the database by this command.
            this._adapter.InsertCommand = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO Items\r\n                         (QuestionId, Type, Text1, Text2, Text3, Text4, Text5, Text6, Int1, Int2, Decimal1, Decimal2, DateCreated, DateTime1, DateTime2, UserId, HeaderId)\r\nVALUES        (@questionId,@type,@text1,@text2,@text3,@text4,@text5,@text6,@int1,@int2,@decim" +
                    "al1,@decimal2,@dateCreated,@dateTime1,@dateTime2,@userId,@headerId)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Each parameter takes the Current value of its named source column from the row being
            // saved. The declared sizes differ per column: for example, 10 characters for
            // QuestionId and Type, 25 for Text1 and 50 for Text2.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@questionId", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "QuestionId", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text2", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text3", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text4", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text4", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text5", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text5", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text6", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text6", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int2", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int2", global::System.Data.DataRowVersion.Current, null));
            // Both decimal columns are declared with precision 18 and scale 0.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal1", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal2", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal2", global::System.Data.DataRowVersion.Current, null));
            // The three date parameters use the 8-byte DateTime type; a row holding DBNull in any
            // column sends NULL for it.
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateCreated", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateCreated", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime1", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime2", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime2", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@userId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "UserId", global::System.Data.DataRowVersion.Current, null));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            // Adapter.Update runs this command for Modified rows. All seventeen data columns are
            // overwritten, DateCreated included, and the target row is found by Id alone.
            this._adapter.UpdateCommand = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE       Items\r\nSET                QuestionId = @questionId, Type = @type, Text1 = @text1, Text2 = @text2, Text3 = @text3, Text4 = @text4, Text5 = @text5, Text6 = @text6, Int1 = @int" +
                    "1, \r\n                         Int2 = @int2, Decimal1 = @decimal1, Decimal2 = @decimal2, DateCreated = @dateCreated, DateTime1 = @dateTime1, DateTime2 = @dateTime2, UserId = @userId, \r\n         " +
                    "                HeaderId = @headerId\r\nWHERE        (Id = @id)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@questionId", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "QuestionId", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text2", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text3", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text4", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text4", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text5", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text5", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text6", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text6", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int2", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int2", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal1", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal2", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal2", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateCreated", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateCreated", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime1", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime1", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime2", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime2", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@userId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "UserId", global::System.Data.DataRowVersion.Current, null));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            // @id is bound to the Original Id. A row whose Id was edited in the DataTable
            // therefore still targets the database row it was loaded from. If that update matches
            // no row, Adapter.Update raises a DBConcurrencyException.
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Id", global::System.Data.DataRowVersion.Original, null));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // The connection is only created here, not opened.
            this._connection = new global::System.Data.SqlServerCe.SqlCeConnection();
            // The database file is the one the program's settings name.
            this._connection.ConnectionString = JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Slots 0 and 4 to 10 are queries, 1 to 3 are deletes, 11 is the insert and 12 is the
            // update. The array length and the index each public method uses must stay in step
            // with this layout.
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[13];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            // This self-join ranks items. For each row a1, the WHERE clause keeps every row a2
            // with the same HeaderId and an Id no greater than a1's, and COUNT gives a1's 1-based
            // position within its header in Id order. For example, rows with HeaderId 5 and Ids 3,
            // 7 and 9 get HeaderRank 1, 2 and 3. A row whose HeaderId is NULL fails
            // a1.HeaderId=a2.HeaderId even against itself, so it is not returned. Grouping on all
            // of a1's columns gives one output row per item.
            this._commandCollection[0].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId\r\nGROUP BY \r\na1.[Id], \r\na1.[Question" +
                    "Id], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text3], \r\na1.[Text4], \r\na1.[Tex" +
                    "t5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decimal1], \r\na1.[Decimal2], \r\na1" +
                    ".[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\na1.[UserId], \r\na1.[HeaderId]\r\n" +
                    "ORDER BY a1.Id \r\n";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Deletes by the given Id. Delete1 sets the value directly, so the Original-version
            // setting on this parameter only matters for row-bound use.
            this._commandCollection[1].CommandText = "DELETE FROM Items\r\nWHERE        (Id = @id)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Id", global::System.Data.DataRowVersion.Original, null));
            this._commandCollection[2] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Removes every row of Items, with no condition.
            this._commandCollection[2].CommandText = "DELETE FROM [Items]";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Deletes every item of one header. The parameter is named @Id but is compared with
            // HeaderId.
            this._commandCollection[3].CommandText = "DELETE FROM Items\r\nWHERE        (HeaderId = @Id)";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@Id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Original, null));
            this._commandCollection[4] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[4].Connection = this.Connection;
            // This is the slot 0 ranking query restricted to a single header. The restriction
            // applies to a1, and a2 must share a1's header, so the rank still counts the whole
            // header. The ranks therefore match those returned by slot 0.
            this._commandCollection[4].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId and a1.HeaderId=@headerId\r\nGROUP BY \r" +
                    "\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text3" +
                    "], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\na1" +
                    ".[UserId], \r\na1.[HeaderId]\r\nORDER BY a1.Id ";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            // This single parameter sits at index 0, which FillByHeaderId and GetDataByHeaderId
            // set.
            this._commandCollection[4].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[5] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[5].Connection = this.Connection;
            // Adds Type and Text1 filters on a1 only. Because a2 is not filtered, HeaderRank stays
            // each item's position among all items of its header, not among the matches. For
            // example, if a header holds Ids 3, 7 and 9 and only Id 9 matches, the result is one
            // row with HeaderRank 3.
            this._commandCollection[5].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId and a1.HeaderId = @headerId" +
                    " AND a1.Type = @type AND a1.Text1 = @text1\r\nGROUP BY \r\na1.[Id], \r\na1.[QuestionId], \r\na1" +
                    ".[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text3], \r\na1.[Text4], \r\na1.[Text5], \r\na1." +
                    "[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decimal1], \r\na1.[Decimal2], \r\na1.[DateCreat" +
                    "ed], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\na1.[UserId], \r\na1.[HeaderId]\r\nORDER BY a1" +
                    ".Id \r\n";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            // Parameters are added in the order header, type, text1, which are the indexes 0, 1
            // and 2 the calling methods use.
            this._commandCollection[5].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[6] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[6].Connection = this.Connection;
            // Works like slot 5 but matches Text2 instead of Text1, with the same header-wide
            // HeaderRank.
            this._commandCollection[6].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId and a1.HeaderId = @headerId" +
                    " AND a1.Type = @type AND a1.Text2 = @text2\r\nGROUP BY \r\na1.[Id], \r\na1.[QuestionId], \r\na1" +
                    ".[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text3], \r\na1.[Text4], \r\na1.[Text5], \r\na1." +
                    "[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decimal1], \r\na1.[Decimal2], \r\na1.[DateCreat" +
                    "ed], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\na1.[UserId], \r\na1.[HeaderId]\r\nORDER BY a1" +
                    ".Id \r\n";
            this._commandCollection[6].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[6].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[6].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[6].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[7].Connection = this.Connection;
            // Returns the item with the given Id along with its rank within its header. An item
            // whose HeaderId is NULL is not returned, because of the join condition.
            this._commandCollection[7].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId and a1.Id = @Id\r\nGROUP BY \r\na1.[Id], " +
                    "\r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text3], \r\na1.[Text" +
                    "4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decimal1], \r\na1.[Dec" +
                    "imal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\na1.[UserId], \r\na" +
                    "1.[HeaderId]\r\nORDER BY a1.Id ";
            this._commandCollection[7].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@Id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Id", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[8].Connection = this.Connection;
            // Takes no parameters and matches the item whose Id equals @@IDENTITY, the last
            // identity value the engine reports for the current session. It finds a row only after
            // an insert in that session has produced such a value; otherwise the comparison
            // matches nothing.
            this._commandCollection[8].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId AND a1.Id = @@IDENTITY\r\nGROUP BY \r\na1" +
                    ".[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text3], \r" +
                    "\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decimal1], \r" +
                    "\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\na1.[UserId], \r" +
                    "\na1.[HeaderId]\r\nORDER BY a1.Id ";
            this._commandCollection[8].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[9] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[9].Connection = this.Connection;
            // Filters on Type and Text1 across all headers. HeaderRank is still counted among all
            // items of each row's header, not only among the matches.
            this._commandCollection[9].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId AND a1.Type = @type AND a1.Text1 = @te" +
                    "xt1\r\nGROUP BY \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2" +
                    "], \r\na1.[Text3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2]," +
                    " \r\na1.[Decimal1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateT" +
                    "ime2], \r\na1.[UserId], \r\na1.[HeaderId]\r\nORDER BY a1.Id \r\n";
            this._commandCollection[9].CommandType = global::System.Data.CommandType.Text;
            // With no header parameter here, type sits at index 0 and text1 at index 1.
            this._commandCollection[9].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[9].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[10] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[10].Connection = this.Connection;
            // Works like slot 9 but compares Text2. Rank is counted the same way.
            this._commandCollection[10].CommandText = "SELECT \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2], \r\na1.[Text" +
                    "3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2], \r\na1.[Decima" +
                    "l1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateTime2], \r\n" +
                    "a1.[UserId], \r\na1.[HeaderId], \r\nCOUNT(a2.Id) HeaderRank\r\n  FROM Items a1, Items a2\r\n" +
                    " WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId AND a1.Type = @type AND a1.Text2 = @te" +
                    "xt2\r\nGROUP BY \r\na1.[Id], \r\na1.[QuestionId], \r\na1.[Type], \r\na1.[Text1], \r\na1.[Text2" +
                    "], \r\na1.[Text3], \r\na1.[Text4], \r\na1.[Text5], \r\na1.[Text6], \r\na1.[Int1], \r\na1.[Int2]," +
                    " \r\na1.[Decimal1], \r\na1.[Decimal2], \r\na1.[DateCreated], \r\na1.[DateTime1], \r\na1.[DateT" +
                    "ime2], \r\na1.[UserId], \r\na1.[HeaderId]\r\nORDER BY a1.Id ";
            this._commandCollection[10].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[10].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[10].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[11].Connection = this.Connection;
            // Uses the same statement and parameter order as the adapter's InsertCommand. It is a
            // separate object so Insert1 can bind plain argument values without going through a
            // DataRow.
            this._commandCollection[11].CommandText = "INSERT INTO Items\r\n                         (QuestionId, Type, Text1, Text2, Text3, Text4, Text5, Text6, Int1, Int2, Decimal1, Decimal2, DateCreated, DateTime1, DateTime2, UserId, HeaderId)\r\nVALUES        (@questionId,@type,@text1,@text2,@text3,@text4,@text5,@text6,@int1,@int2,@decim" +
                    "al1,@decimal2,@dateCreated,@dateTime1,@dateTime2,@userId,@headerId)";
            this._commandCollection[11].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@questionId", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "QuestionId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text3", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text4", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text4", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text5", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text5", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text6", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text6", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int2", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal1", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal2", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateCreated", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateCreated", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime1", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime2", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@userId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "UserId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[11].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[12].Connection = this.Connection;
            // Uses the same statement as the adapter's UpdateCommand. @id is again the last
            // parameter, which Update1 fills at index 17.
            this._commandCollection[12].CommandText = "UPDATE       Items\r\nSET                QuestionId = @questionId, Type = @type, Text1 = @text1, Text2 = @text2, Text3 = @text3, Text4 = @text4, Text5 = @text5, Text6 = @text6, Int1 = @int" +
                    "1, \r\n                         Int2 = @int2, Decimal1 = @decimal1, Decimal2 = @decimal2, DateCreated = @dateCreated, DateTime1 = @dateTime1, DateTime2 = @dateTime2, UserId = @userId, \r\n         " +
                    "                HeaderId = @headerId\r\nWHERE        (Id = @id)";
            this._commandCollection[12].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@questionId", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "QuestionId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text3", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text4", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text4", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text5", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text5", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text6", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Text6", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int2", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Int2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal1", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal2", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, ((byte)(18)), ((byte)(0)), "Decimal2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateCreated", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateCreated", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime1", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime2", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "DateTime2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@userId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "UserId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@headerId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "HeaderId", global::System.Data.DataRowVersion.Current, null));
            // The seventeen data parameters before this one occupy indexes 0 to 16, in the order
            // Update1 writes them.
            this._commandCollection[12].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Id", global::System.Data.DataRowVersion.Original, null));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(KCollectDataSet.ItemsDataTable dataTable) {
            // The command must be selected before Fill runs. The adapter keeps this SelectCommand
            // afterwards until another Fill or GetData method replaces it.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With ClearBeforeFill off, the loaded rows are added to the rows already in the
            // table.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // DbDataAdapter.Fill opens the connection itself if it is closed and closes it again
            // afterwards. It returns the number of rows it added or refreshed, which is passed
            // straight back.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual KCollectDataSet.ItemsDataTable GetData() {
            // Loads into a fresh table, so ClearBeforeFill plays no part, and the row count from
            // Fill is discarded.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByHeaderId(KCollectDataSet.ItemsDataTable dataTable, global::System.Nullable<int> headerId) {
            // Slot 4 has one parameter, at index 0.
            this.Adapter.SelectCommand = this.CommandCollection[4];
            // A null headerId is sent as DBNull. HeaderId = NULL is never true, so that call loads
            // no rows and returns 0; with ClearBeforeFill on, it leaves the table empty.
            if ((headerId.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(headerId.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataByHeaderId(global::System.Nullable<int> headerId) {
            // Binds the parameter the same way as FillByHeaderId, but into a new table. A null
            // headerId gives an empty table.
            this.Adapter.SelectCommand = this.CommandCollection[4];
            if ((headerId.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(headerId.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByHeaderIdText1(KCollectDataSet.ItemsDataTable dataTable, global::System.Nullable<int> headerId, string type, string text1) {
            // Slot 5's parameters are bound by position: header at 0, type at 1 and text1 at 2.
            this.Adapter.SelectCommand = this.CommandCollection[5];
            if ((headerId.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(headerId.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            // type is required. A null throws before the query runs, and because clearing happens
            // later, the target table is left untouched.
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(type));
            }
            // A null text1 is sent as DBNull, and Text1 = NULL matches nothing. The call therefore
            // returns no rows rather than finding items whose Text1 is NULL.
            if ((text1 == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(text1));
            }
            // Clearing happens only after all parameters are bound, so an argument exception
            // earlier leaves the table as it was.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataByHeaderIdText1(global::System.Nullable<int> headerId, string type, string text1) {
            // Applies the same binding rules as FillByHeaderIdText1: null type throws, and null
            // header or text1 yields an empty table.
            this.Adapter.SelectCommand = this.CommandCollection[5];
            if ((headerId.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(headerId.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(type));
            }
            // As in the Fill variant, a null text1 produces an empty result.
            if ((text1 == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(text1));
            }
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByHeaderIdText2(KCollectDataSet.ItemsDataTable dataTable, global::System.Nullable<int> headerId, string type, string text2) {
            // Slot 6 takes header, type and text2 at indexes 0, 1 and 2.
            this.Adapter.SelectCommand = this.CommandCollection[6];
            if ((headerId.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(headerId.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            // A null type throws before any clearing or query.
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(type));
            }
            // A null text2 is sent as DBNull, which matches no row, so nothing is loaded.
            if ((text2 == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(text2));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataByHeaderIdText2(global::System.Nullable<int> headerId, string type, string text2) {
            // Applies the same binding as FillByHeaderIdText2, but into a new table.
            this.Adapter.SelectCommand = this.CommandCollection[6];
            if ((headerId.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(headerId.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(type));
            }
            // A null text2 gives an empty table.
            if ((text2 == null)) {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = ((string)(text2));
            }
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillById(KCollectDataSet.ItemsDataTable dataTable, int Id) {
            // Id is a plain int, so there is no DBNull branch. An Id that matches nothing loads no
            // rows and returns 0.
            this.Adapter.SelectCommand = this.CommandCollection[7];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(Id));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataById(int Id) {
            // Returns a new table holding the item with this Id, or an empty table if there is
            // none.
            this.Adapter.SelectCommand = this.CommandCollection[7];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(Id));
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByLastRecord(KCollectDataSet.ItemsDataTable dataTable) {
            // There are no parameters to bind, so the result depends on the identity value the
            // engine holds when Fill runs. Fill and Insert1 each open and close the shared
            // connection when it was closed. A caller that opens Connection before Insert1 and
            // closes it after this call keeps both on one open connection.
            this.Adapter.SelectCommand = this.CommandCollection[8];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataByLastRecord() {
            // Applies the same identity lookup as FillByLastRecord, into a new table.
            this.Adapter.SelectCommand = this.CommandCollection[8];
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByText1(KCollectDataSet.ItemsDataTable dataTable, string type, string text1) {
            // Slot 9 has no header parameter, so type is bound at index 0 and text1 at index 1.
            this.Adapter.SelectCommand = this.CommandCollection[9];
            // A null type throws before the table is cleared.
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(type));
            }
            // A null text1 is sent as DBNull, which no row matches, so the call returns 0.
            if ((text1 == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(text1));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataByText1(string type, string text1) {
            // Uses the same binding as FillByText1, returning a new table.
            this.Adapter.SelectCommand = this.CommandCollection[9];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(type));
            }
            if ((text1 == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(text1));
            }
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByText2(KCollectDataSet.ItemsDataTable dataTable, string type, string text2) {
            // Slot 10 takes type at index 0 and text2 at index 1.
            this.Adapter.SelectCommand = this.CommandCollection[10];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(type));
            }
            // A null text2 matches no row, so nothing is loaded.
            if ((text2 == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(text2));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.ItemsDataTable GetDataByText2(string type, string text2) {
            // Uses the same binding as FillByText2, into a new table.
            this.Adapter.SelectCommand = this.CommandCollection[10];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(type));
            }
            if ((text2 == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(text2));
            }
            KCollectDataSet.ItemsDataTable dataTable = new KCollectDataSet.ItemsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(KCollectDataSet.ItemsDataTable dataTable) {
            // For each row, the adapter picks the insert, update or delete command from the row's
            // state, skips Unchanged rows and returns how many rows it wrote. A row whose update
            // or delete affects no database row stops the call with a DBConcurrencyException.
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(KCollectDataSet dataSet) {
            // Saves only the dataset's Items table.
            return this.Adapter.Update(dataSet, "Items");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            // Wraps the single row in an array so the same row-state dispatch applies to it.
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            // The rows go through the same insert, update and delete commands, chosen by each
            // row's state.
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int Delete1(int id) {
            // Runs slot 1 directly without touching any DataTable. A loaded row with this Id stays
            // in memory until the table is refilled.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ((int)(id));
            // The prior state is remembered so that the finally block closes the connection only
            // when this method opened it. A connection the caller opened stays open.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // The Open flag is tested with a bitwise AND, so any state that includes Open counts
            // as already open.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                // Returns the number of rows deleted, which is 0 when no row has this Id.
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // This runs whether ExecuteNonQuery succeeds or throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteAll() {
            // Returns the number of rows removed, which is 0 when the table is already empty.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[2];
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteByHeader(global::System.Nullable<int> Id) {
            // Removes every item of the given header and returns how many were deleted. A null Id
            // is sent as DBNull, which matches no row, so nothing is deleted and the call returns
            // 0.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[3];
            if ((Id.HasValue == true)) {
                command.Parameters[0].Value = ((int)(Id.Value));
            }
            else {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            // The connection is opened only when closed and closed again only when this method
            // opened it, as in Delete1.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, false)]
        public virtual int Insert1(string questionId, string type, string text1, string text2, string text3, string text4, string text5, string text6, global::System.Nullable<int> int1, global::System.Nullable<int> int2, global::System.Nullable<decimal> decimal1, global::System.Nullable<decimal> decimal2, global::System.Nullable<System.DateTime> dateCreated, global::System.Nullable<System.DateTime> dateTime1, global::System.Nullable<System.DateTime> dateTime2, global::System.Nullable<int> userId, global::System.Nullable<int> headerId) {
            // Binds the seventeen arguments to slot 11 at indexes 0 to 16, in the order of the
            // INSERT column list. Id is not among them because the database assigns it.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[11];
            // questionId and type are the only required arguments. A null in either throws
            // ArgumentNullException before the connection is touched.
            if ((questionId == null)) {
                throw new global::System.ArgumentNullException("questionId");
            }
            else {
                command.Parameters[0].Value = ((string)(questionId));
            }
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                command.Parameters[1].Value = ((string)(type));
            }
            // Each optional text that is null is sent as DBNull, so NULL is stored in that column.
            if ((text1 == null)) {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(text1));
            }
            if ((text2 == null)) {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(text2));
            }
            if ((text3 == null)) {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(text3));
            }
            if ((text4 == null)) {
                command.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(text4));
            }
            if ((text5 == null)) {
                command.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[6].Value = ((string)(text5));
            }
            if ((text6 == null)) {
                command.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[7].Value = ((string)(text6));
            }
            // Nullable numbers and dates without a value are likewise sent as DBNull.
            if ((int1.HasValue == true)) {
                command.Parameters[8].Value = ((int)(int1.Value));
            }
            else {
                command.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((int2.HasValue == true)) {
                command.Parameters[9].Value = ((int)(int2.Value));
            }
            else {
                command.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((decimal1.HasValue == true)) {
                command.Parameters[10].Value = ((decimal)(decimal1.Value));
            }
            else {
                command.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((decimal2.HasValue == true)) {
                command.Parameters[11].Value = ((decimal)(decimal2.Value));
            }
            else {
                command.Parameters[11].Value = global::System.DBNull.Value;
            }
            // dateCreated is not filled in here. A null stores NULL in DateCreated.
            if ((dateCreated.HasValue == true)) {
                command.Parameters[12].Value = ((System.DateTime)(dateCreated.Value));
            }
            else {
                command.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((dateTime1.HasValue == true)) {
                command.Parameters[13].Value = ((System.DateTime)(dateTime1.Value));
            }
            else {
                command.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((dateTime2.HasValue == true)) {
                command.Parameters[14].Value = ((System.DateTime)(dateTime2.Value));
            }
            else {
                command.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((userId.HasValue == true)) {
                command.Parameters[15].Value = ((int)(userId.Value));
            }
            else {
                command.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((headerId.HasValue == true)) {
                command.Parameters[16].Value = ((int)(headerId.Value));
            }
            else {
                command.Parameters[16].Value = global::System.DBNull.Value;
            }
            // The connection is opened only if closed and closed afterwards only if this method
            // opened it.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                // Returns the number of rows inserted, 1 on success. The new Id is not returned;
                // FillByLastRecord and GetDataByLastRecord are the queries here that look it up
                // through the last identity value.
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int Update1(string questionId, string type, string text1, string text2, string text3, string text4, string text5, string text6, global::System.Nullable<int> int1, global::System.Nullable<int> int2, global::System.Nullable<decimal> decimal1, global::System.Nullable<decimal> decimal2, global::System.Nullable<System.DateTime> dateCreated, global::System.Nullable<System.DateTime> dateTime1, global::System.Nullable<System.DateTime> dateTime2, global::System.Nullable<int> userId, global::System.Nullable<int> headerId, int id) {
            // Overwrites every data column of the row with the given id, so an argument passed as
            // null clears that column. Callers must pass the existing values of fields they want
            // kept.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[12];
            // questionId and type are required here as well. A null in either throws before any
            // value is sent.
            if ((questionId == null)) {
                throw new global::System.ArgumentNullException("questionId");
            }
            else {
                command.Parameters[0].Value = ((string)(questionId));
            }
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                command.Parameters[1].Value = ((string)(type));
            }
            if ((text1 == null)) {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(text1));
            }
            if ((text2 == null)) {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(text2));
            }
            if ((text3 == null)) {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(text3));
            }
            if ((text4 == null)) {
                command.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(text4));
            }
            if ((text5 == null)) {
                command.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[6].Value = ((string)(text5));
            }
            if ((text6 == null)) {
                command.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[7].Value = ((string)(text6));
            }
            if ((int1.HasValue == true)) {
                command.Parameters[8].Value = ((int)(int1.Value));
            }
            else {
                command.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((int2.HasValue == true)) {
                command.Parameters[9].Value = ((int)(int2.Value));
            }
            else {
                command.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((decimal1.HasValue == true)) {
                command.Parameters[10].Value = ((decimal)(decimal1.Value));
            }
            else {
                command.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((decimal2.HasValue == true)) {
                command.Parameters[11].Value = ((decimal)(decimal2.Value));
            }
            else {
                command.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((dateCreated.HasValue == true)) {
                command.Parameters[12].Value = ((System.DateTime)(dateCreated.Value));
            }
            else {
                command.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((dateTime1.HasValue == true)) {
                command.Parameters[13].Value = ((System.DateTime)(dateTime1.Value));
            }
            else {
                command.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((dateTime2.HasValue == true)) {
                command.Parameters[14].Value = ((System.DateTime)(dateTime2.Value));
            }
            else {
                command.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((userId.HasValue == true)) {
                command.Parameters[15].Value = ((int)(userId.Value));
            }
            else {
                command.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((headerId.HasValue == true)) {
                command.Parameters[16].Value = ((int)(headerId.Value));
            }
            else {
                command.Parameters[16].Value = global::System.DBNull.Value;
            }
            // id fills the last parameter, index 17, used by the WHERE clause. It is a plain int,
            // so there is no DBNull case.
            command.Parameters[17].Value = ((int)(id));
            // The connection handling follows the same rule as Insert1: the connection is closed
            // afterwards only if this call opened it.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                // Returns 1 when a row with this id exists and 0 when none does. Unlike
                // Adapter.Update, a zero count raises no exception here.
                int returnValue = command.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
    }
}
