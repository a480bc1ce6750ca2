/*
 * Reads and writes rows of the Headers table in a SQL Server Compact database through one
 * component. Nine SQL commands, a data adapter and a connection are built lazily on first use and
 * then kept for the life of the instance, so every method reuses the same command objects and
 * overwrites their parameter values before running them. The Fill and GetData methods make one
 * SELECT command the adapter's SelectCommand and load matching headers into a HeadersDataTable,
 * each with an ItemCount of its linked Items rows. Delete1, DeleteAll, Insert1 and Update1 run
 * their command directly, opening the connection only when it is not open and closing it
 * afterwards only if it was closed on entry. A caller that opens Connection itself keeps it open
 * across calls, so Insert1 followed by FillByLastRecord then run on the same open connection.
 */
namespace KCollect.Database.KCollectDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class HeadersTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on the first read of Adapter. It holds only the column mapping; its
        /// SelectCommand is reassigned by each Fill or GetData method just before the adapter fills
        /// a table.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeDataAdapter _adapter;
        
        /// <summary>
        /// Null until Connection is first read or a caller assigns one through the setter. Every
        /// command in _commandCollection points at this same object, so opening or closing it
        /// affects all of them.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeConnection _connection;
        
        /// <summary>
        /// Nine commands addressed by position: 0 all headers, 1 delete one, 2 delete all, 3 by id,
        /// 4 by last identity, 5 by type and Text1, 6 by type and Text2, 7 insert, 8 update.
        /// Methods pick both commands and their parameters by index, so reordering anything here
        /// means changing every method that uses those indices.
        /// </summary>
        private global::System.Data.SqlServerCe.SqlCeCommand[] _commandCollection;

        /// <summary>
        /// Read only by the Fill methods; the GetData methods always load into a fresh table, so
        /// this flag does not affect them.
        /// </summary>
        private bool _clearBeforeFill;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HeadersTableAdapter() {
            // Defaults to true, so a Fill replaces a table's rows rather than adding to them
            // unless a caller turns it off.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlServerCe.SqlCeDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlServerCe.SqlCeConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                // InitAdapter assigns no InsertCommand, DeleteCommand or UpdateCommand, so with
                // the shown code these three checks find null and skip; the commands that actually
                // run are rebound by the loop below.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection may build all nine commands at this point. Each one is
                // then pointed at the new connection, and because every SelectCommand is taken
                // from this collection, later Fill, Get, Delete, Insert and Update calls all use
                // it.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlServerCe.SqlCeCommand)(this.CommandCollection[i])).Connection = value;
                    }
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
            this._adapter = new global::System.Data.SqlServerCe.SqlCeDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // DataAdapter.Fill names the first result set "Table", so this mapping is what routes
            // the selected columns into the Headers table's columns.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Headers";
            tableMapping.ColumnMappings.Add("Id", "Id");
            tableMapping.ColumnMappings.Add("Type", "Type");
            tableMapping.ColumnMappings.Add("Text1", "Text1");
            tableMapping.ColumnMappings.Add("Text2", "Text2");
            tableMapping.ColumnMappings.Add("Text3", "Text3");
            tableMapping.ColumnMappings.Add("Text4", "Text4");
            tableMapping.ColumnMappings.Add("Text5", "Text5");
            tableMapping.ColumnMappings.Add("Text6", "Text6");
            tableMapping.ColumnMappings.Add("Int1", "Int1");
            tableMapping.ColumnMappings.Add("Decimal1", "Decimal1");
            tableMapping.ColumnMappings.Add("DateCreated", "DateCreated");
            tableMapping.ColumnMappings.Add("DateTime1", "DateTime1");
            tableMapping.ColumnMappings.Add("DateTime2", "DateTime2");
            tableMapping.ColumnMappings.Add("UserId", "UserId");
            // ItemCount comes from the COUNT expression in the SELECT text, not from a stored
            // Headers column, which is why commands 7 and 8 never write it.
            tableMapping.ColumnMappings.Add("ItemCount", "ItemCount");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // The connection is created but not opened here; DataAdapter.Fill opens and then
            // closes a closed connection on its own, and the command methods below open it
            // themselves.
            this._connection = new global::System.Data.SqlServerCe.SqlCeConnection();
            // The database file is the one the program's settings name.
            this._connection.ConnectionString = JalmeTro.MobileLibrary.Configuration.Configuration.GetConnectionString();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Fixed length of nine; indices 0 to 8 are all filled below and each method relies on
            // its index.
            this._commandCollection = new global::System.Data.SqlServerCe.SqlCeCommand[9];
            this._commandCollection[0] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Every header joined with its Items rows. The LEFT JOIN keeps headers without items,
            // and COUNT(i1.[Id]) skips the NULL Id such a header produces, so a header with three
            // items gets ItemCount 3 and one with none still appears once with 0. All header
            // columns sit in GROUP BY so they can be selected next to the aggregate.
            this._commandCollection[0].CommandText = "SELECT \r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Te" +
                "xt4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1.[DateCrea" +
                "ted], \r\nh1.[DateTime1], \r\nh1.[DateTime2], \r\nh1.[UserId],\r\nCOUNT(i1.[Id]) as Item" +
                "Count\r\nFROM [Headers] h1 LEFT JOIN [Items] i1\r\nON h1.Id = i1.HeaderId\r\nGROUP BY\r" +
                "\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Text4],"+
                " \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1.[DateCreated], "+
                "\r\nh1.[DateTime1], \r\nh1.[DateTime2],\r\nh1.[UserId]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Its only parameter, @id at index 0, is the one Delete1 sets.
            this._commandCollection[1].CommandText = "DELETE FROM Headers\r\nWHERE        (Id = @id)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            // The arguments are name, type, size, direction, nullable, precision, scale, source
            // column, row version and value. Source column and row version matter only when a
            // DataAdapter binds a parameter to a DataRow; the methods here assign Value directly,
            // so the Original version has no effect on them.
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "Id", global::System.Data.DataRowVersion.Original, null));
            this._commandCollection[2] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[2].Connection = this.Connection;
            // No WHERE clause: removes every row of Headers in one statement.
            this._commandCollection[2].CommandText = "DELETE FROM [Headers] ";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Same query as command 0 restricted to one header id, so headers with other ids never
            // reach the table.
            this._commandCollection[3].CommandText = "SELECT \r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Te" +
                "xt4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1.[DateCrea" +
                "ted], \r\nh1.[DateTime1], \r\nh1.[DateTime2], \r\nh1.[UserId],\r\nCOUNT(i1.[Id]) as Item" +
                "Count\r\nFROM [Headers] h1 LEFT JOIN [Items] i1\r\nON h1.Id = i1.HeaderId \r\nWHERE h1.I" +
                "d = @id\r\nGROUP BY\r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text" +
                "3], \r\nh1.[Text4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1" +
                ".[DateCreated], \r\nh1.[DateTime1], \r\nh1.[DateTime2],\r\nh1.[UserId]";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "Id", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[4] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[4].Connection = this.Connection;
            // Restricts to the header whose Id equals @@IDENTITY, the last identity value
            // generated on the connection. The row found therefore depends on the most recent
            // insert made through that connection; when no identity has been produced, @@IDENTITY
            // is NULL and the comparison matches no row.
            this._commandCollection[4].CommandText = "SELECT \r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Te" +
                "xt4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1.[DateCrea" +
                "ted], \r\nh1.[DateTime1], \r\nh1.[DateTime2], \r\nh1.[UserId],\r\nCOUNT(i1.[Id]) as Item" +
                "Count\r\nFROM [Headers] h1 LEFT JOIN [Items] i1\r\nON h1.Id = i1.HeaderId \r\nWHERE h1.I" +
                "d = @@IDENTITY\r\nGROUP BY\r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1." +
                "[Text3], \r\nh1.[Text4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], " +
                "\r\nh1.[DateCreated], \r\nh1.[DateTime1], \r\nh1.[DateTime2],\r\nh1.[UserId]";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[5] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[5].Connection = this.Connection;
            // Filters on both Type and Text1. Parameter 0 is @type and parameter 1 is @text1, the
            // order in which FillByText1 and GetDataByText1 assign them.
            this._commandCollection[5].CommandText = "SELECT \r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Te" +
                "xt4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1.[DateCrea" +
                "ted], \r\nh1.[DateTime1], \r\nh1.[DateTime2], \r\nh1.[UserId],\r\nCOUNT(i1.[Id]) as Item" +
                "Count\r\nFROM [Headers] h1 LEFT JOIN [Items] i1\r\nON h1.Id = i1.HeaderId  WHERE h1.Ty" +
                "pe = @type AND h1.Text1 = @text1\r\nGROUP BY\r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], " +
                "\r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Text4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int" +
                "1], \r\nh1.[Decimal1], \r\nh1.[DateCreated], \r\nh1.[DateTime1], \r\nh1.[DateTime2],\r\nh1" +
                ".[UserId]";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            // The sizes here, 10 for Type and 25 for Text1, are the NVarChar lengths declared for
            // these parameters; commands 7 and 8 declare the same lengths for the same columns.
            this._commandCollection[5].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, 0, 0, "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[6] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[6].Connection = this.Connection;
            // Same shape as command 5 but matching Text2, whose parameter is declared with length
            // 50; again @type is index 0 and @text2 index 1.
            this._commandCollection[6].CommandText = "SELECT \r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Te" +
                "xt4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[Int1], \r\nh1.[Decimal1], \r\nh1.[DateCrea" +
                "ted], \r\nh1.[DateTime1], \r\nh1.[DateTime2], \r\nh1.[UserId],\r\nCOUNT(i1.[Id]) as Item" +
                "Count\r\nFROM [Headers] h1 LEFT JOIN [Items] i1\r\nON h1.Id = i1.HeaderId  \r\nWHERE h1" +
                ".Type = @type AND h1.Text2 = @text2\r\nGROUP BY\r\nh1.[Id], \r\nh1.[Type], \r\nh1.[Text1" +
                "], \r\nh1.[Text2], \r\nh1.[Text3], \r\nh1.[Text4], \r\nh1.[Text5], \r\nh1.[Text6], \r\nh1.[" +
                "Int1], \r\nh1.[Decimal1], \r\nh1.[DateCreated], \r\nh1.[DateTime1], \r\nh1.[DateTime2],\r" +
                "\nh1.[UserId]";
            this._commandCollection[6].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[6].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, 0, 0, "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[6].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[7].Connection = this.Connection;
            // Writes every stored column except Id and ItemCount. Id is not supplied here, and
            // command 4 finds the new row through @@IDENTITY; ItemCount exists only in the SELECT
            // results.
            this._commandCollection[7].CommandText = "INSERT INTO Headers\r\n                         (Type, Text1, Text2, Text3, Text4" +
                ", Text5, Text6, Int1, Decimal1, DateCreated, DateTime1, DateTime2, UserId)\r\nVALUES  " +
                "      (@type,@text1,@text2,@text3,@text4,@text5,@text6,@int1,@decimal1,@dateCreated,@" +
                "dateTime1,@dateTime2,@userId)";
            this._commandCollection[7].CommandType = global::System.Data.CommandType.Text;
            // Parameters are added in the same order as the Insert1 arguments, so Insert1 can set
            // them by index 0 through 12.
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, 0, 0, "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text3", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text4", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text4", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text5", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text5", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text6", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text6", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "Int1", global::System.Data.DataRowVersion.Current, null));
            // Decimal1 is declared with precision 18 and scale 0, the same as in command 8.
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal1", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, 18, 0, "Decimal1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateCreated", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, 0, 0, "DateCreated", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime1", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, 0, 0, "DateTime1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime2", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, 0, 0, "DateTime2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[7].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@userId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "UserId", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8] = new global::System.Data.SqlServerCe.SqlCeCommand();
            this._commandCollection[8].Connection = this.Connection;
            // Overwrites the same thirteen columns the insert writes, for the row whose Id equals
            // @id, and leaves Id itself unchanged.
            this._commandCollection[8].CommandText = "UPDATE       Headers\r\nSET                Type = @type, Text1 = @text1, Text2 = @te" +
                "xt2, Text3 = @text3, Text4 = @text4, Text5 = @text5, Text6 = @text6, Int1 = @int1, D" +
                "ecimal1 = @decimal1, \r\n                         DateCreated = @dateCreated, DateTime" +
                "1 = @dateTime1, DateTime2 = @dateTime2, UserId = @userId\r\nWHERE        (Id = @id)";
            this._commandCollection[8].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@type", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, true, 0, 0, "Type", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text1", global::System.Data.SqlDbType.NVarChar, 25, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text2", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text3", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text4", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text4", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text5", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text5", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@text6", global::System.Data.SqlDbType.NVarChar, 50, global::System.Data.ParameterDirection.Input, true, 0, 0, "Text6", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@int1", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "Int1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@decimal1", global::System.Data.SqlDbType.Decimal, 19, global::System.Data.ParameterDirection.Input, true, 18, 0, "Decimal1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateCreated", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, 0, 0, "DateCreated", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime1", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, 0, 0, "DateTime1", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@dateTime2", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, true, 0, 0, "DateTime2", global::System.Data.DataRowVersion.Current, null));
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@userId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "UserId", global::System.Data.DataRowVersion.Current, null));
            // @id is added last, at index 13, where Update1 places its final argument.
            this._commandCollection[8].Parameters.Add(new global::System.Data.SqlServerCe.SqlCeParameter("@id", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, true, 0, 0, "Id", global::System.Data.DataRowVersion.Original, null));
        }

        /// <summary>
        /// Fill a KCollectDataSet.HeadersDataTable
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(KCollectDataSet.HeadersDataTable dataTable) {
            // The adapter's SelectCommand is shared by every Fill and GetData method, so each one
            // assigns its own command before filling.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual KCollectDataSet.HeadersDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            KCollectDataSet.HeadersDataTable dataTable = new KCollectDataSet.HeadersDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Fill a KCollectDataSet.HeadersDataTable
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillById(KCollectDataSet.HeadersDataTable dataTable, int id) {
            // The id goes into parameter 0 of the shared command 3, replacing whatever value an
            // earlier call left there.
            this.Adapter.SelectCommand = this.CommandCollection[3];
            ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((int)(id));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.HeadersDataTable GetDataById(int id) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((int)(id));
            KCollectDataSet.HeadersDataTable dataTable = new KCollectDataSet.HeadersDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Fill a KCollectDataSet.HeadersDataTable
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByLastRecord(KCollectDataSet.HeadersDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[4];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.HeadersDataTable GetDataByLastRecord() {
            // Same as FillByLastRecord but into a new table; with no identity on the connection
            // the table comes back empty.
            this.Adapter.SelectCommand = this.CommandCollection[4];
            KCollectDataSet.HeadersDataTable dataTable = new KCollectDataSet.HeadersDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Fill a KCollectDataSet.HeadersDataTable
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByText1(KCollectDataSet.HeadersDataTable dataTable, string type, string text1) {
            // The command is made the SelectCommand before the argument check; if type is null the
            // adapter keeps command 5 assigned, and the next Fill or GetData call replaces it.
            this.Adapter.SelectCommand = this.CommandCollection[5];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(type));
            }
            if ((text1 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = ((string)(text1));
            }
            // Clearing happens only after both arguments are accepted, so a null type leaves the
            // table's existing rows untouched.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.HeadersDataTable GetDataByText1(string type, string text1) {
            // Same argument handling as FillByText1, but the rows go into a new table that is
            // returned.
            this.Adapter.SelectCommand = this.CommandCollection[5];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(type));
            }
            if ((text1 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = ((string)(text1));
            }
            KCollectDataSet.HeadersDataTable dataTable = new KCollectDataSet.HeadersDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Fill a KCollectDataSet.HeadersDataTable
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByText2(KCollectDataSet.HeadersDataTable dataTable, string type, string text2) {
            // Loads headers whose Type and Text2 both match; type must not be null, and a null
            // text2 is passed as DBNull.
            this.Adapter.SelectCommand = this.CommandCollection[6];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(type));
            }
            if ((text2 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = ((string)(text2));
            }
            // As in FillByText1, the table is cleared only after the arguments have been accepted.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual KCollectDataSet.HeadersDataTable GetDataByText2(string type, string text2) {
            // Same as FillByText2 but returns a new table, so ClearBeforeFill plays no part.
            this.Adapter.SelectCommand = this.CommandCollection[6];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((string)(type));
            }
            if ((text2 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(this.Adapter.SelectCommand.Parameters[1])).Value = ((string)(text2));
            }
            KCollectDataSet.HeadersDataTable dataTable = new KCollectDataSet.HeadersDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int Delete1(int id) {
            // Deletes the header with the given id through command 1 and returns the number of
            // rows the DELETE affected, 0 when no row has that id.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[1];
            ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[0])).Value = ((int)(id));
            // The state is recorded before opening so the finally block can tell whether this call
            // is the one that opened the connection.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // Testing the Open bit instead of comparing for equality treats any state that
            // includes Open as already open.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was Closed on entry is closed again; one the caller
                // opened stays open after the call, even when ExecuteNonQuery throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteAll() {
            // Runs command 2 and returns how many header rows were removed, 0 on an empty table,
            // with the same open-then-restore handling as Delete1.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[2];
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, false)]
        public virtual int Insert1(string type, string text1, string text2, string text3, string text4, string text5, string text6, System.Nullable<int> int1, System.Nullable<decimal> decimal1, System.Nullable<global::System.DateTime> dateCreated, System.Nullable<global::System.DateTime> dateTime1, System.Nullable<global::System.DateTime> dateTime2, System.Nullable<int> userId) {
            // Inserts one header from its thirteen arguments and returns the rows affected, not
            // the new Id; FillByLastRecord or GetDataByLastRecord read that row back. Only type is
            // required. All parameters are set before the connection is touched, so a null type
            // throws with the connection state unchanged.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[7];
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[0])).Value = ((string)(type));
            }
            // Each string maps null to DBNull.Value, which stores NULL in that column; for example
            // a null text1 leaves Text1 NULL in the new row.
            if ((text1 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[1])).Value = ((string)(text1));
            }
            if ((text2 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[2])).Value = ((string)(text2));
            }
            if ((text3 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[3])).Value = ((string)(text3));
            }
            if ((text4 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[4])).Value = ((string)(text4));
            }
            if ((text5 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[5])).Value = ((string)(text5));
            }
            if ((text6 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[6])).Value = ((string)(text6));
            }
            // Nullable values branch on HasValue: an int1 of 5 writes 5, while an empty int1
            // writes NULL.
            if ((int1.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[7])).Value = ((int)(int1.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((decimal1.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[8])).Value = ((decimal)(decimal1.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[8])).Value = global::System.DBNull.Value;
            }
            if ((dateCreated.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[9])).Value = ((System.DateTime)(dateCreated.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[9])).Value = global::System.DBNull.Value;
            }
            if ((dateTime1.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[10])).Value = ((System.DateTime)(dateTime1.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[10])).Value = global::System.DBNull.Value;
            }
            if ((dateTime2.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[11])).Value = ((System.DateTime)(dateTime2.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[11])).Value = global::System.DBNull.Value;
            }
            if ((userId.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[12])).Value = ((int)(userId.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[12])).Value = global::System.DBNull.Value;
            }
            // Same open-then-restore handling as Delete1: opened here only if not already open,
            // closed afterwards only if it was Closed on entry.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int Update1(string type, string text1, string text2, string text3, string text4, string text5, string text6, System.Nullable<int> int1, System.Nullable<decimal> decimal1, System.Nullable<global::System.DateTime> dateCreated, System.Nullable<global::System.DateTime> dateTime1, System.Nullable<global::System.DateTime> dateTime2, System.Nullable<int> userId, int id) {
            // Rewrites every stored column of the header with the given id, so a caller changing
            // one field must pass the current values of all others; any null argument clears its
            // column to NULL. Returns the rows affected, 0 when no header has that id.
            global::System.Data.SqlServerCe.SqlCeCommand command = this.CommandCollection[8];
            // As in Insert1, a null type throws before any parameter after index 0 is set or the
            // connection is opened.
            if ((type == null)) {
                throw new global::System.ArgumentNullException("type");
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[0])).Value = ((string)(type));
            }
            if ((text1 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[1])).Value = ((string)(text1));
            }
            if ((text2 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[2])).Value = ((string)(text2));
            }
            if ((text3 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[3])).Value = ((string)(text3));
            }
            if ((text4 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[4])).Value = ((string)(text4));
            }
            if ((text5 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[5])).Value = ((string)(text5));
            }
            if ((text6 == null)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[6])).Value = ((string)(text6));
            }
            if ((int1.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[7])).Value = ((int)(int1.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((decimal1.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[8])).Value = ((decimal)(decimal1.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[8])).Value = global::System.DBNull.Value;
            }
            if ((dateCreated.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[9])).Value = ((System.DateTime)(dateCreated.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[9])).Value = global::System.DBNull.Value;
            }
            if ((dateTime1.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[10])).Value = ((System.DateTime)(dateTime1.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[10])).Value = global::System.DBNull.Value;
            }
            if ((dateTime2.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[11])).Value = ((System.DateTime)(dateTime2.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[11])).Value = global::System.DBNull.Value;
            }
            // After userId at index 12, the id argument fills parameter 13 on the next line
            // without a null check, since it is a plain int.
            if ((userId.HasValue == true)) {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[12])).Value = ((int)(userId.Value));
            }
            else {
                ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[12])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.SqlServerCe.SqlCeParameter)(command.Parameters[13])).Value = ((int)(id));
            // The connection is opened only if needed and, as in Delete1, closed afterwards only
            // if it was Closed before this call.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
