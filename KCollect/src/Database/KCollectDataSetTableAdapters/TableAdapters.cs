/*
 * Gives typed read and delete access to tables of a SQL Server Compact database through five
 * adapter components, each filling a table type defined in KCollectDataSet. Every adapter follows
 * the same pattern: a lazily created connection built from the configured connection string, then
 * a lazily built array of fixed SQL commands bound to that connection, then one shared data
 * adapter whose SelectCommand is swapped to the chosen command before each fill. Query methods
 * write their arguments into the reused command's parameters by position. They then either return
 * a new table or clear and refill a table the caller supplies. Only the CodeBooks adapter changes
 * data, through a delete that opens and closes the connection itself.
 */
namespace KCollect.Database.KCollectDataSetTableAdapters {
    using System;
    
    
    /// <summary>
    /// Reads rows of CodeBooks by id, by type with a Text1 match, or by type with a Text2 match,
    /// and can empty the whole table; command slots 0 to 3 back those four methods in that order.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CodeBooksTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on first use and shared by all three query methods; each call replaces its
        /// SelectCommand, so the last query run stays attached until the next one.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        /// <summary>
        /// Stays null until Connection is read or set; every command in CommandCollection points at
        /// this same object.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        /// <summary>
        /// Built once by InitCommandCollection; the array index of each command is hard-wired into
        /// the method that runs it, so reordering the slots changes which query a method executes.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reading this the first time creates a connection from the configured connection string
        /// without opening it; the fill calls and DeleteAll open it on demand.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlServerCe.SqlCeConnection(JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString());
                }
                return this._connection;
            }
            set {
                // The field is assigned before CommandCollection is touched, so if the commands
                // are being built for the first time here, InitCommandCollection reads back this
                // new connection rather than creating one from configuration.
                this._connection = value;
                // Repoints every existing command, so queries that ran on the old connection use
                // the new one from the next call on.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Connection = value;
                }
            }
        }
        
        /// <summary>
        /// The first access builds the commands, even when that access comes from the Connection
        /// setter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlServerCe.SqlCeCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Builds all four commands up front; each one reads Connection, which creates the
        /// connection if none was set, and parameters are added in the order the query methods
        /// index them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // The array length sets how many commands the loop in the Connection setter repoints.
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[4];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT [Id], [Type], [Text1], [Text2], [Text3], [Text4], [Int1], [Int2], [Int3], [Int4], [Decimal1], [Decimal2], [DateTime1], [DateTime2] FROM [CodeBooks] WHERE [Id] = @id";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            // Parameter 0 is @id; GetDataById writes it by position, not by name.
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int));
            this._commandCollection[1] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT [Id], [Type], [Text1], [Text2], [Text3], [Text4], [Int1], [Int2], [Int3], [Int4], [Decimal1], [Decimal2], [DateTime1], [DateTime2] FROM [CodeBooks] WHERE [Type] = @type AND [Text1] = @text1";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            // For commands 1 and 2 the type parameter is added first and the text parameter
            // second, matching Parameters[0] and Parameters[1] in GetDataByText1 and
            // GetDataByText2.
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[2] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "SELECT [Id], [Type], [Text1], [Text2], [Text3], [Text4], [Int1], [Int2], [Int3], [Int4], [Decimal1], [Decimal2], [DateTime1], [DateTime2] FROM [CodeBooks] WHERE [Type] = @type AND [Text2] = @text2";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[3] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Has no WHERE clause and no parameters, so running it removes every row of CodeBooks.
            this._commandCollection[3].CommandText = "DELETE FROM [CodeBooks]";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Returns a new table holding the rows whose Id equals id, so a missing id gives an empty
        /// table rather than null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual KCollectDataSet.CodeBooksDataTable GetDataById(int id) {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[0];
            // An int boxed to object is never null, so the DBNull fallback here is never taken;
            // the parameter always carries the given number.
            command.Parameters[0].Value = ((object)(id)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand = command;
            KCollectDataSet.CodeBooksDataTable dataTable = new KCollectDataSet.CodeBooksDataTable();
            // The data adapter opens the connection for the fill when it is closed and closes it
            // again afterwards, so callers need not manage it.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual KCollectDataSet.CodeBooksDataTable GetDataByText1(string type, string text1) {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ((object)(type)) ?? global::System.DBNull.Value;
            // A null argument is sent as DBNull; under SQL comparison rules an equality against
            // NULL is never true, so a null type or text gives an empty table instead of rows with
            // NULL in that column.
            command.Parameters[1].Value = ((object)(text1)) ?? global::System.DBNull.Value;
            // Each call repoints the shared adapter and overwrites the shared command's parameter
            // values, so calls on one instance must run one at a time for the command and its
            // parameters to stay matched.
            this.Adapter.SelectCommand = command;
            KCollectDataSet.CodeBooksDataTable dataTable = new KCollectDataSet.CodeBooksDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual KCollectDataSet.CodeBooksDataTable GetDataByText2(string type, string text2) {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[2];
            command.Parameters[0].Value = ((object)(type)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(text2)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand = command;
            KCollectDataSet.CodeBooksDataTable dataTable = new KCollectDataSet.CodeBooksDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Runs command 3 and returns the count of rows deleted, for example 12 when the table held
        /// twelve rows and 0 when it was already empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteAll() {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[3];
            // Recorded so the finally block closes the connection again only when this method was
            // the one that opened it.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // State is tested as a flag set, so a connection that is already open, even one also
            // marked as executing or fetching, is used as is.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                // Only an initially Closed connection is closed again; a caller that opened the
                // connection beforehand gets it back open, and the close runs even when
                // ExecuteNonQuery throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
    }
    
    
    /// <summary>
    /// Lists each distinct value of the Type column in CodeBooks, sorted ascending.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CodeBookTypesTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlServerCe.SqlCeConnection(JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString());
                }
                return this._connection;
            }
            set {
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Connection = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlServerCe.SqlCeCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Builds the only command for this adapter; GetData always runs slot 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            // DISTINCT with ORDER BY means stored types B, A, B come back as two rows, A then B.
            this._commandCollection[0].CommandText = "SELECT DISTINCT [Type] FROM [CodeBooks] ORDER BY [Type]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Returns a new table on each call; with no rows in CodeBooks the table is empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual KCollectDataSet.CodeBookTypesDataTable GetData() {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[0];
            this.Adapter.SelectCommand = command;
            KCollectDataSet.CodeBookTypesDataTable dataTable = new KCollectDataSet.CodeBookTypesDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
    
    
    /// <summary>
    /// Uses the same single-query pattern as CodeBookTypesTableAdapter, but reads distinct types
    /// from Headers.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HeaderTypesTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlServerCe.SqlCeConnection(JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString());
                }
                return this._connection;
            }
            set {
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Connection = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlServerCe.SqlCeCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            // One row per distinct header type, ascending, so duplicates across headers collapse
            // to a single row.
            this._commandCollection[0].CommandText = "SELECT DISTINCT [Type] FROM [Headers] ORDER BY [Type]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual KCollectDataSet.HeaderTypesDataTable GetData() {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[0];
            this.Adapter.SelectCommand = command;
            KCollectDataSet.HeaderTypesDataTable dataTable = new KCollectDataSet.HeaderTypesDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
    
    
    /// <summary>
    /// Uses the same single-query pattern, but reads distinct types from Items.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemTypesTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlServerCe.SqlCeConnection(JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString());
                }
                return this._connection;
            }
            set {
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Connection = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlServerCe.SqlCeCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            // One row per distinct item type, ascending; an empty Items table yields an empty
            // result.
            this._commandCollection[0].CommandText = "SELECT DISTINCT [Type] FROM [Items] ORDER BY [Type]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual KCollectDataSet.ItemTypesDataTable GetData() {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[0];
            this.Adapter.SelectCommand = command;
            KCollectDataSet.ItemTypesDataTable dataTable = new KCollectDataSet.ItemTypesDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
    
    
    /// <summary>
    /// Fills a flattened join of Headers with their Items, either for all headers or only for items
    /// of one type, into a table the caller owns.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HeaderItemsTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlServerCe.SqlCeConnection(JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString());
                }
                return this._connection;
            }
            set {
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Connection = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlServerCe.SqlCeCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Slot 0 serves Fill and slot 1 serves FillByType; only slot 1 takes a parameter.
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[2];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            // The LEFT JOIN gives one row per header and item pair, and a header with no items
            // still gives one row whose Items columns are NULL. For header 1 with items 10 and 11
            // and header 2 with none, the rows are (1,10), (1,11), (2,NULL). Item columns carry an
            // Items prefix so they do not clash with header columns of the same name in the one
            // flat table.
            this._commandCollection[0].CommandText = "SELECT h.[Id], h.[Type], h.[Text1], h.[Text2], h.[Text3], h.[Text4], h.[Text5], h.[Text6], h.[Int1], h.[Decimal1], h.[DateCreated], h.[DateTime1], h.[DateTime2], h.[UserId], i.[Id] AS ItemsId, i.[QuestionId] AS ItemsQuestionId, i.[Type] AS ItemsType, i.[Text1] AS ItemsText1, i.[Text2] AS ItemsText2, i.[Text3] AS ItemsText3, i.[Text4] AS ItemsText4, i.[Text5] AS ItemsText5, i.[Text6] AS ItemsText6, i.[Int1] AS ItemsInt1, i.[Int2] AS ItemsInt2, i.[Decimal1] AS ItemsDecimal1, i.[Decimal2] AS ItemsDecimal2, i.[DateCreated] AS ItemsDateCreated, i.[DateTime1] AS ItemsDateTime1, i.[DateTime2] AS ItemsDateTime2, i.[UserId] AS ItemsUserId FROM [Headers] h LEFT JOIN [Items] i ON h.[Id] = i.[HeaderId] ORDER BY h.[Id], i.[Id]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[1].Connection = this.Connection;
            // The WHERE on i.[Type] drops rows whose item columns are NULL, so unlike command 0 a
            // header with no items never appears here; in the example above only rows of header 1
            // can match.
            this._commandCollection[1].CommandText = "SELECT h.[Id], h.[Type], h.[Text1], h.[Text2], h.[Text3], h.[Text4], h.[Text5], h.[Text6], h.[Int1], h.[Decimal1], h.[DateCreated], h.[DateTime1], h.[DateTime2], h.[UserId], i.[Id] AS ItemsId, i.[QuestionId] AS ItemsQuestionId, i.[Type] AS ItemsType, i.[Text1] AS ItemsText1, i.[Text2] AS ItemsText2, i.[Text3] AS ItemsText3, i.[Text4] AS ItemsText4, i.[Text5] AS ItemsText5, i.[Text6] AS ItemsText6, i.[Int1] AS ItemsInt1, i.[Int2] AS ItemsInt2, i.[Decimal1] AS ItemsDecimal1, i.[Decimal2] AS ItemsDecimal2, i.[DateCreated] AS ItemsDateCreated, i.[DateTime1] AS ItemsDateTime1, i.[DateTime2] AS ItemsDateTime2, i.[UserId] AS ItemsUserId FROM [Headers] h LEFT JOIN [Items] i ON h.[Id] = i.[HeaderId] WHERE i.[Type] = @type ORDER BY h.[Id], i.[Id]";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar));
        }
        
        /// <summary>
        /// Clears the caller's table before filling, so it ends up holding only this query's rows,
        /// and returns the number of rows added; a null table throws at the Clear call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Fill(KCollectDataSet.HeaderItemsDataTable dataTable) {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[0];
            this.Adapter.SelectCommand = command;
            dataTable.Clear();
            return this.Adapter.Fill(dataTable);
        }
        
        /// <summary>
        /// Clears and refills the given table with rows whose joined item has the requested type; a
        /// null type is sent as DBNull and matches no rows, leaving the table empty and returning
        /// 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int FillByType(KCollectDataSet.HeaderItemsDataTable dataTable, string type) {
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ((object)(type)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand = command;
            dataTable.Clear();
            return this.Adapter.Fill(dataTable);
        }
    }
}
