// Stand-in for System.Data.SqlServerCe (SQL Server Compact), which exists only on Windows. It
// hands every call on to SQLite through Mono.Data.Sqlite: connections, commands (also
// TableDirect with IndexName), parameters, data adapters and updatable result sets. The CE SQL
// that the program uses runs as written; @@IDENTITY becomes SQLite's last_insert_rowid().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    [Flags]
    public enum ResultSetOptions { None = 0, Updatable = 1, Scrollable = 2, Sensitive = 4, Insensitive = 8 }

    public enum DbSeekOptions { FirstEqual, LastEqual, AfterEqual, After, BeforeEqual, Before }

    public enum DbInsertOptions { KeepCurrentPosition, PositionOnInsertedRow }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public class SqlCeConnection : DbConnection
    {
        string connectionString = string.Empty;
        internal SqliteConnection Inner;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The CE form "Data Source = path;" with the path handed on to SQLite.</summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                if (Inner != null)
                {
                    Inner.Dispose();
                }
                Inner = new SqliteConnection("Data Source=" + DataSource);
            }
        }

        public override string DataSource
        {
            get
            {
                Match match = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
                return match.Success ? match.Groups[1].Value.Trim() : string.Empty;
            }
        }

        public override string Database { get { return DataSource; } }
        /// <summary>
        /// Gives the SQLite library's version string, not a SQL Server Compact version.
        /// </summary>
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        public override void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The isolation level is dropped here and SQLite's default transaction is begun, whereas
        /// SQL Server Compact honours the isolation level it is given.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction();
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class SqlCeParameter : DbParameter
    {
        public SqlCeParameter() { }

        public SqlCeParameter(string name, SqlDbType type)
        {
            ParameterName = name;
            SqlDbType = type;
        }

        public SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public SqlCeParameter(string name, SqlDbType type, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            ParameterName = name;
            SqlDbType = type;
            Size = size;
            Direction = direction;
            IsNullable = isNullable;
            SourceColumn = sourceColumn;
            SourceVersion = sourceVersion;
            Value = value;
        }

        /// <summary>
        /// SqlDbType and DbType are separate properties in this stub, so setting one leaves the
        /// other as it was, unlike SQL Server Compact, where they are kept in step.
        /// </summary>
        public SqlDbType SqlDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public class SqlCeParameterCollection : DbParameterCollection
    {
        readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public SqlCeParameter Add(string name, object value)
        {
            return Add(new SqlCeParameter(name, value));
        }

        public new SqlCeParameter this[int index]
        {
            get { return items[index]; }
        }

        public new SqlCeParameter this[string name]
        {
            get { return items[IndexOf(name)]; }
        }

        public override int Add(object value)
        {
            items.Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((SqlCeParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string name) { return this[name]; }
        public override int IndexOf(object value) { return items.IndexOf((SqlCeParameter)value); }

        /// <summary>By name, with or without the leading @.</summary>
        public override int IndexOf(string name)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { items.Remove((SqlCeParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string name) { items.RemoveAt(IndexOf(name)); }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string name, DbParameter value) { items[IndexOf(name)] = (SqlCeParameter)value; }
        public override object SyncRoot { get { return items; } }
    }

    public class SqlCeCommand : DbCommand
    {
        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>With TableDirect, the index that Seek searches and the rows are ordered by.</summary>
        public string IndexName { get; set; }

        public new SqlCeConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Both do nothing in this stub, whereas SQL Server Compact's Prepare compiles the command
        /// before its first run.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        /// <summary>The SQLite command for this command's text and parameter values.</summary>
        internal SqliteCommand ToSqlite()
        {
            string text = CommandType == CommandType.TableDirect ? "SELECT * FROM [" + CommandText + "]" : CommandText;
            text = Regex.Replace(text, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            SqliteCommand command = new SqliteCommand(text, Connection.Inner);
            // Only each parameter's name and value reach SQLite; its type, size and direction are
            // dropped, whereas SQL Server Compact uses them.
            foreach (SqlCeParameter parameter in parameters)
            {
                command.Parameters.Add(new SqliteParameter("@" + parameter.ParameterName.TrimStart('@'), parameter.Value ?? DBNull.Value));
            }
            return command;
        }

        T Run<T>(Func<SqliteCommand, T> run)
        {
            try
            {
                using (SqliteCommand command = ToSqlite())
                {
                    return run(command);
                }
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public override int ExecuteNonQuery()
        {
            return Run(c => c.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Run(c => c.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // the reader keeps its command alive until it is closed
            try
            {
                return ToSqlite().ExecuteReader(behavior);
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        /// <summary>
        /// The options are ignored, so every result set here can be scrolled and updated, and it
        /// holds a copy of the rows read when it opens. In SQL Server Compact, a result set opened
        /// without Updatable is read-only.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            return new SqlCeResultSet(this);
        }
    }

    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCeCommand InsertCommand
        {
            get { return (SqlCeCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCeCommand UpdateCommand
        {
            get { return (SqlCeCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCeCommand DeleteCommand
        {
            get { return (SqlCeCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }

    /// <summary>A row to insert: its values by column ordinal.</summary>
    public class SqlCeUpdatableRecord
    {
        internal readonly object[] Values;
        internal readonly bool[] Set;

        internal SqlCeUpdatableRecord(int fieldCount)
        {
            Values = new object[fieldCount];
            Set = new bool[fieldCount];
        }

        public void SetValue(int ordinal, object value)
        {
            Values[ordinal] = value ?? DBNull.Value;
            Set[ordinal] = true;
        }

        public void SetString(int ordinal, string value) { SetValue(ordinal, value); }
        public void SetInt32(int ordinal, int value) { SetValue(ordinal, value); }
        public void SetDecimal(int ordinal, decimal value) { SetValue(ordinal, value); }
        public void SetDateTime(int ordinal, DateTime value) { SetValue(ordinal, value); }
        public void SetDBNull(int ordinal) { SetValue(ordinal, DBNull.Value); }
    }

    public class ResultSetView
    {
        readonly SqlCeResultSet resultSet;

        internal ResultSetView(SqlCeResultSet resultSet)
        {
            this.resultSet = resultSet;
        }

        public int Count { get { return resultSet.Rows.Count; } }
    }

    /// <summary>
    /// A scrollable, updatable cursor over a table (TableDirect, ordered by IndexName's column)
    /// or a query. The first column of a table is its Id, which Update uses to find the row.
    /// </summary>
    public class SqlCeResultSet : IDisposable
    {
        readonly SqlCeCommand command;
        readonly string table;
        readonly string indexColumn;
        readonly List<string> columns = new List<string>();
        internal readonly List<object[]> Rows = new List<object[]>();
        readonly HashSet<int> changed = new HashSet<int>();
        int position = -1;
        bool sought;

        internal SqlCeResultSet(SqlCeCommand command)
        {
            this.command = command;
            if (command.CommandType == CommandType.TableDirect)
            {
                table = command.CommandText;
                if (!string.IsNullOrEmpty(command.IndexName))
                {
                    using (SqliteCommand info = new SqliteCommand("PRAGMA index_info([" + command.IndexName + "])", command.Connection.Inner))
                    {
                        indexColumn = ReadIndexColumn(info);
                    }
                }
            }
            using (SqliteCommand select = command.ToSqlite())
            {
                if (indexColumn != null)
                {
                    select.CommandText += " ORDER BY [" + indexColumn + "]";
                }
                using (SqliteDataReader reader = select.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        columns.Add(reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        Rows.Add(values);
                    }
                }
            }
            ResultSetView = new ResultSetView(this);
        }

        static string ReadIndexColumn(SqliteCommand info)
        {
            using (SqliteDataReader reader = info.ExecuteReader())
            {
                return reader.Read() ? reader.GetString(2) : null;
            }
        }

        public ResultSetView ResultSetView { get; private set; }

        public int FieldCount { get { return columns.Count; } }

        /// <summary>Moves to the next row; after a Seek it reads the row found.</summary>
        public bool Read()
        {
            changed.Clear();
            if (sought)
            {
                sought = false;
                return position < Rows.Count;
            }
            return ++position < Rows.Count;
        }

        public bool ReadAbsolute(int index)
        {
            changed.Clear();
            sought = false;
            position = index;
            return index >= 0 && index < Rows.Count;
        }

        /// <summary>Moves to the first row whose index column equals the value (FirstEqual).</summary>
        public bool Seek(DbSeekOptions option, params object[] values)
        {
            // The option and any values after the first are ignored, so every seek matches on the
            // string form of that first value. SQL Server Compact honours each seek option and
            // matches on every index column given.
            int ordinal = columns.IndexOf(indexColumn);
            string wanted = Convert.ToString(values[0]);
            int found = Rows.FindIndex(r => !(r[ordinal] is DBNull) && Convert.ToString(r[ordinal]) == wanted);
            if (found >= 0)
            {
                position = found;
                sought = true;
                changed.Clear();
            }
            return found >= 0;
        }

        public object GetValue(int ordinal)
        {
            return Rows[position][ordinal] ?? DBNull.Value;
        }

        public string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }

        public void SetValue(int ordinal, object value)
        {
            Rows[position][ordinal] = value ?? DBNull.Value;
            changed.Add(ordinal);
        }

        public void SetString(int ordinal, string value) { SetValue(ordinal, value); }
        public void SetInt32(int ordinal, int value) { SetValue(ordinal, value); }
        public void SetDecimal(int ordinal, decimal value) { SetValue(ordinal, value); }
        public void SetDateTime(int ordinal, DateTime value) { SetValue(ordinal, value); }

        /// <summary>Writes the values set on the current row.</summary>
        public void Update()
        {
            if (changed.Count == 0)
            {
                return;
            }
            List<int> ordinals = changed.ToList();
            string sets = string.Join(", ", ordinals.Select(o => "[" + columns[o] + "] = @v" + o));
            using (SqliteCommand update = new SqliteCommand("UPDATE [" + table + "] SET " + sets + " WHERE [" + columns[0] + "] = @id", command.Connection.Inner))
            {
                foreach (int o in ordinals)
                {
                    update.Parameters.Add(new SqliteParameter("@v" + o, Rows[position][o]));
                }
                update.Parameters.Add(new SqliteParameter("@id", Rows[position][0]));
                update.ExecuteNonQuery();
            }
            changed.Clear();
        }

        public SqlCeUpdatableRecord CreateRecord()
        {
            return new SqlCeUpdatableRecord(columns.Count);
        }

        public void Insert(SqlCeUpdatableRecord record)
        {
            Insert(record, DbInsertOptions.KeepCurrentPosition);
        }

        /// <summary>Inserts the values set on the record; the table gives the Id.</summary>
        public void Insert(SqlCeUpdatableRecord record, DbInsertOptions options)
        {
            List<int> ordinals = Enumerable.Range(0, columns.Count).Where(o => record.Set[o]).ToList();
            string names = string.Join(", ", ordinals.Select(o => "[" + columns[o] + "]"));
            string values = string.Join(", ", ordinals.Select(o => "@v" + o));
            object[] row = new object[columns.Count];
            using (SqliteCommand insert = new SqliteCommand("INSERT INTO [" + table + "] (" + names + ") VALUES (" + values + "); SELECT last_insert_rowid();", command.Connection.Inner))
            {
                foreach (int o in ordinals)
                {
                    insert.Parameters.Add(new SqliteParameter("@v" + o, record.Values[o]));
                }
                row[0] = Convert.ToInt32(insert.ExecuteScalar());
            }
            for (int o = 1; o < columns.Count; o++)
            {
                row[o] = record.Set[o] ? record.Values[o] : DBNull.Value;
            }
            Rows.Add(row);
            if (options == DbInsertOptions.PositionOnInsertedRow)
            {
                position = Rows.Count - 1;
                changed.Clear();
            }
        }

        /// <summary>
        /// Close does nothing in this stub, so the rows stay readable afterwards, whereas SQL
        /// Server Compact closes the cursor.
        /// </summary>
        public void Close() { }

        public void Dispose() { }
    }
}
