/*
 * Reads and writes three kinds of records (code book entries, headers, and the items that belong
 * to a header) in a SQL Server Compact database named by a connection string. Two access styles
 * sit side by side. Iterator methods build SQL text, open their own SqlCeConnection and yield one
 * entity per reader row. The other methods go through typed table adapters and return finished
 * objects or lists. Column names and sort strings that arrive as text are checked by
 * CheckColumnName and CheckSortExpression before being spliced into the built queries, while the
 * record type is bound there as parameter @p1. The only state shared between calls is the
 * connection string and a disposing flag, which Dispose sets and the iterators read between rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text;
using KCollect.DataAccess;
using KCollect.Entities;
using KCollect.Database.KCollectDataSetTableAdapters;

namespace KCollect.DataAccess
{
    /// <summary>
    /// SQLCE varianta implementace 
    /// </summary>
    public class SQLCEDataProvider : IRepository, IDisposable
    {
        /// <summary>
        /// Shared by the iterator methods. Each reads it once before building its query and again
        /// before each row, so setting it through Dispose ends a running enumeration at its next
        /// row. The adapter-based methods never consult it.
        /// </summary>
        private bool disposing = false;
        /// <summary>
        /// Each method builds its own connection or adapter from this string, so an instance holds
        /// no open connection between calls. The setter is private and only the constructor assigns
        /// it.
        /// </summary>
        public string ConnectionString { get; private set; }        

        /// <summary>
        /// The string is stored as given and not checked here; a null or malformed value shows up
        /// only when the first query opens a connection.
        /// </summary>
        public SQLCEDataProvider(string connectionString)
        {
            // Nothing else is set up, so constructing the provider touches no database.
            ConnectionString = connectionString;            
        }

        /// <summary>
        /// Ověří, že jde o název sloupce (volitelně s aliasem tabulky).
        /// </summary>
        private static string CheckColumnName(string name)
        {
            // Accepts a plain or dotted column name such as Text3, h1.Text3 or h1.[Text3] and
            // returns it unchanged, so callers can splice it into SQL text. Any rejected name
            // raises ArgumentException; a null or empty name is rejected here, before Split is
            // reached.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Invalid column name.", "name");

            // Each dot-separated part is judged alone. An empty part, as in 'h1..Text1' or a name
            // ending in a dot, fails below because its bare form has length zero.
            foreach (var part in name.Split('.'))
            {
                // One pair of surrounding brackets is stripped only when something is inside them.
                // '[Text1]' becomes 'Text1', while '[]' has length 2, keeps its brackets and then
                // fails on the '[' character.
                var bare = part.Length > 2 && part[0] == '[' && part[part.Length - 1] == ']'
                    ? part.Substring(1, part.Length - 2)
                    : part;

                // A part must not start with a digit, so '1Text' fails while 'Text1' passes.
                if (bare.Length == 0 || char.IsDigit(bare[0]))
                    throw new ArgumentException("Invalid column name.", "name");

                foreach (var c in bare)
                {
                    // Only letters, digits and underscores are allowed. Spaces, quotes,
                    // semicolons, operators and brackets left in the middle of a part all raise
                    // ArgumentException. char.IsLetterOrDigit also accepts non-Latin letters, so a
                    // name written with Czech characters passes.
                    if (!char.IsLetterOrDigit(c) && c != '_')
                        throw new ArgumentException("Invalid column name.", "name");
                }
            }

            // The input is returned rather than the stripped form, so any bracket quoting stays in
            // the SQL built from it.
            return name;
        }

        /// <summary>
        /// Ověří řadicí výraz: sloupce oddělené čárkou, volitelně ASC/DESC.
        /// </summary>
        private static string CheckSortExpression(string sort)
        {
            // Checks a comma-separated list of sort terms and returns the string unchanged. Null
            // or empty raises ArgumentException, so callers cannot pass an empty sort to mean no
            // ordering.
            if (string.IsNullOrEmpty(sort))
                throw new ArgumentException("Invalid sort expression.", "sort");

            // Split keeps empty terms, so 'Text1,' or ',Text1' fails below because the empty term
            // has no tokens.
            foreach (var term in sort.Split(','))
            {
                // Any of the four listed whitespace characters separates tokens, and the empty
                // entries from repeated spaces are dropped; 'Text1   DESC' gives two tokens.
                var parts = term.Split(' ', '\t', '\r', '\n').Where(p => p.Length > 0).ToArray();

                // A term is a column alone or a column plus one direction. 'Text1 DESC' passes;
                // 'Text1 DESC NULLS' has three tokens and fails.
                if (parts.Length == 0 || parts.Length > 2)
                    throw new ArgumentException("Invalid sort expression.", "sort");

                // The column token goes through CheckColumnName, so a bad column raises its
                // exception, which carries the parameter name 'name' rather than 'sort'.
                CheckColumnName(parts[0]);

                // The direction is compared ignoring case, so 'desc' and 'Asc' pass; any other
                // word fails.
                if (parts.Length == 2
                    && string.Compare(parts[1], "ASC", true) != 0
                    && string.Compare(parts[1], "DESC", true) != 0)
                    throw new ArgumentException("Invalid sort expression.", "sort");
            }

            // Example: ' Text1 desc,Int2 ' passes and is returned with its spaces as they were.
            // The callers that add a table alias trim each term themselves.
            return sort;
        }

        #region CodeBookTypes

        /// <summary>
        /// Vrací typy - skupiny - číselníků
        /// </summary>
        /// <returns>Seznam typů</returns>
        public List<string> GetCodeBookTypes()
        {
            // A new adapter per call, disposed at the end. Its connection string is replaced
            // before the query, so it reads from this provider's database.
            using (var table = new Database.KCollectDataSetTableAdapters.CodeBookTypesTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                // ToList runs the query while the adapter is still alive, so the returned list
                // does not depend on it afterwards.
                return table.GetData().Select(c => c.Type).ToList();
            }
        }

        #endregion


        #region CodeBooks

        /// <summary>
        /// Vrací všechny položky zadaného typu.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CodeBook> GetAllCodeBookItems(string type)
        {
            // Because this is an iterator, nothing here runs at the call. The flag check, the
            // connection and the query all happen on the first MoveNext, and a provider disposed
            // before that yields an empty sequence.
            if (this.disposing)
                yield break;

            // The order of the selected columns fixes the reader ordinals 0 to 13 used below.
            // Adding or moving a column means renumbering every Get call in the mapping.
            string strSqlQry = "SELECT Id, Type, Text1, Text2, Text3, Text4, Int1, Int2, Int3, Int4, Decimal1, Decimal2, DateTime1, DateTime2 FROM CodeBooks WHERE Type=@p1";
            // The connection stays open while the caller is between rows, since execution pauses
            // at each yield. It is closed when the loop ends or when the enumerator is disposed,
            // which foreach does even on break.
            using (var conn = new SqlCeConnection(ConnectionString))
            {
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        // Open sits inside the try, so the finally below also runs when Open
                        // throws, and its state check closes only a connection that actually
                        // opened.
                        conn.Open();
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = strSqlQry;

                        // In this query the record type is bound as a parameter and not spliced
                        // into the text, so a type string containing quotes is matched as plain
                        // text.
                        command.Parameters.Add(new SqlCeParameter("p1", System.Data.SqlDbType.NVarChar));
                        command.Parameters["p1"].Value = type;

                        // The query executes here, on the first MoveNext, after the connection is
                        // open.
                        var reader = command.ExecuteReader();
                        // The flag is read before each row, so Dispose, whether called inside the
                        // caller's loop or elsewhere, ends the sequence at the next step without
                        // an exception.
                        while (reader.Read() && !this.disposing)
                        {
                            // A new CodeBook per row. NULL text becomes null here, NULL numbers
                            // become 0 and NULL dates become default(DateTime), which equals
                            // DateTime.MinValue. The adapter-based readers further down turn NULL
                            // text into an empty string instead.
                            yield return new CodeBook()
                            {
                                Id = reader.GetInt32(0),
                                Type = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Text1 = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Text2 = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Text3 = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Text4 = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Int1 = reader.IsDBNull(6) ? 0 : reader.GetInt32(6),
                                Int2 = reader.IsDBNull(7) ? 0 : reader.GetInt32(7),
                                Int3 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8),
                                Int4 = reader.IsDBNull(9) ? 0 : reader.GetInt32(9),
                                Decimal1 = reader.IsDBNull(10) ? 0 : reader.GetDecimal(10),
                                Decimal2 = reader.IsDBNull(11) ? 0 : reader.GetDecimal(11),
                                DateTime1 = reader.IsDBNull(12) ? new DateTime() : reader.GetDateTime(12),
                                DateTime2 = reader.IsDBNull(13) ? new DateTime() : reader.GetDateTime(13)
                            };
                        }
                    }
                }
                finally
                {
                    // Reached on normal end, on an exception while reading, and on early disposal
                    // of the enumerator. The state check skips Close when Open never succeeded.
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        /// <summary>
        /// Vrací položky - filtrovány a setříděny
        /// Hlavní metoda pro vracení položek
        /// </summary>
        /// <param name="type">combo box type</param>
        /// <param name="sqlString">Sortovací string</param>
        /// <returns></returns>
        private IEnumerable<CodeBook> GetCodeBookItems(string type, string sqlString)
        {
            // Shared body for the sorted and filtered code book reads. Callers pass a ready SQL
            // fragment that is appended after the type condition.
            if (this.disposing)
                yield break;

            // The fragment lands straight after 'Type=@p1', so it must begin with AND for a filter
            // or ORDER BY for a sort; an empty fragment gives the plain type query. Example: '
            // ORDER BY Text1 DESC ' gives '... WHERE Type=@p1  ORDER BY Text1 DESC '.
            string strSqlQry = string.Format("SELECT Id, Type, Text1, Text2, Text3, Text4, Int1, Int2, Int3, Int4, Decimal1, Decimal2, DateTime1, DateTime2 FROM CodeBooks WHERE Type=@p1 {0}", sqlString);            

            using (var conn = new SqlCeConnection(ConnectionString))
            {
                try
                {
                    using (SqlCeCommand command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = strSqlQry;

                        command.Parameters.Add(new SqlCeParameter("p1", System.Data.SqlDbType.NVarChar));
                        command.Parameters["p1"].Value = type;

                        var reader = command.ExecuteReader();
                        while (reader.Read() && !this.disposing)
                        {
                            // Same mapping and ordinals as GetAllCodeBookItems(type), so the two
                            // SELECT lists must stay in step.
                            yield return new CodeBook()
                            {
                                Id = reader.GetInt32(0),                            
                                Type = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Text1 = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Text2 = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Text3 = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Text4 = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Int1 = reader.IsDBNull(6) ? 0 : reader.GetInt32(6),
                                Int2 = reader.IsDBNull(7) ? 0 : reader.GetInt32(7),
                                Int3 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8),
                                Int4 = reader.IsDBNull(9) ? 0 : reader.GetInt32(9),
                                Decimal1 = reader.IsDBNull(10) ? 0 : reader.GetDecimal(10),
                                Decimal2 = reader.IsDBNull(11) ? 0 : reader.GetDecimal(11),
                                DateTime1 = reader.IsDBNull(12) ? new DateTime() : reader.GetDateTime(12),
                                DateTime2 = reader.IsDBNull(13) ? new DateTime() : reader.GetDateTime(13)
                            };
                        }
                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        /// <summary>
        /// Vrací položky bez filtru, pouze seřazeny
        /// </summary>
        /// <param name="type">combo box type</param>
        /// <param name="sort">Setříděno podle</param>        
        /// <returns></returns>
        public IEnumerable<CodeBook> GetAllCodeBookItems(string type, string sort)
        {
            // This method is not an iterator itself, so CheckSortExpression runs at the call and
            // an invalid sort throws at once, before any enumeration. The CodeBooks query has no
            // table alias, so the checked terms are used as written.
            var sqlString = string.Format(" ORDER BY {0} ", CheckSortExpression(sort));
            
            // The returned sequence is deferred. The database is read only when it is enumerated,
            // and read again on each new enumeration.
            return GetCodeBookItems(type, sqlString);            
        }

        /// <summary>
        /// Vrací CodeBook se zadaným Id. Pokud neexistuje, vrací null.
        /// </summary>
        /// <param name="id">Id polozky číselníku</param>
        /// <returns>Entita CodeBook</returns>
        public CodeBook GetCodeBookById(int id)
        {
            // Looks the row up by Id through the typed adapter. FirstOrDefault gives null when no
            // row matches, and that null is returned.
            using (var table = new Database.KCollectDataSetTableAdapters.CodeBooksTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                var itemRow = table.GetDataById(id).FirstOrDefault();

                if (itemRow == null)
                    return null;


                CodeBook codebook = new CodeBook();

                //BaseEntity

                codebook.Id = itemRow.Id;
                // Type is copied without a null test, while each optional column is tested with
                // its Is...Null method first.
                codebook.Type = itemRow.Type;
                // In this adapter path NULL text becomes an empty string, NULL numbers 0 and NULL
                // dates DateTime.MinValue.
                codebook.Text1 = itemRow.IsText1Null() ? "" : itemRow.Text1;
                codebook.Text2 = itemRow.IsText2Null() ? "" : itemRow.Text2;
                codebook.Text3 = itemRow.IsText3Null() ? "" : itemRow.Text3;
                codebook.Text4 = itemRow.IsText4Null() ? "" : itemRow.Text4;
                codebook.Int1 = itemRow.IsInt1Null() ? 0 : itemRow.Int1;
                codebook.Int2 = itemRow.IsInt2Null() ? 0 : itemRow.Int2;
                codebook.Int3 = itemRow.IsInt3Null() ? 0 : itemRow.Int3;
                codebook.Int4 = itemRow.IsInt4Null() ? 0 : itemRow.Int4;
                codebook.Decimal1 = itemRow.IsDecimal1Null() ? 0 : itemRow.Decimal1;
                codebook.Decimal2 = itemRow.IsDecimal2Null() ? 0 : itemRow.Decimal2;
                codebook.DateTime1 = itemRow.IsDateTime1Null() ? DateTime.MinValue : itemRow.DateTime1;
                codebook.DateTime2 = itemRow.IsDateTime2Null() ? DateTime.MinValue : itemRow.DateTime2;

                return codebook;
            }
        }
        

        /// <summary>
        /// Vyhledává položky v číselníku podle zadané property a hodnoty. 
        /// </summary>
        /// <param name="type">Název číselníku</param>
        /// <param name="propertyName">Jmeno filtrovaného pole</param>
        /// <param name="value">Hodnota property</param>
        /// <returns>Vrací List CodeBook podle filtru. </returns>
        public List<CodeBook> FindCodeBookByProperty(string type, string propertyName, string value)
        {           
            // Text1 and Text2 go through dedicated adapter queries; every other property name
            // takes the string-built path in the else branch. The two paths show NULL text
            // differently: an empty string here, null there.
            if(propertyName == "Text1" || propertyName == "Text2")
            {
                using (var table = new Database.KCollectDataSetTableAdapters.CodeBooksTableAdapter())
                {
                    table.Connection.ConnectionString = ConnectionString;

                    Database.KCollectDataSet.CodeBooksDataTable dataTable;

                    // Only the two known names reach this point, so the else branch always means
                    // Text2.
                    if (propertyName == "Text1")
                        dataTable = table.GetDataByText1(type, value);
                    else
                        dataTable = table.GetDataByText2(type, value);
                    

                    // Select plus ToList builds the whole list before the adapter is disposed at
                    // the end of the using.
                    return dataTable.Select(a =>
                    {
                        CodeBook codebook = new CodeBook();

                        //BaseEntity

                        codebook.Id = a.Id;
                        codebook.Type = a.Type;
                        codebook.Text1 = a.IsText1Null() ? "" : a.Text1;
                        codebook.Text2 = a.IsText2Null() ? "" : a.Text2;
                        codebook.Text3 = a.IsText3Null() ? "" : a.Text3;
                        codebook.Text4 = a.IsText4Null() ? "" : a.Text4;
                        codebook.Int1 = a.IsInt1Null() ? 0 : a.Int1;
                        codebook.Int2 = a.IsInt2Null() ? 0 : a.Int2;
                        codebook.Int3 = a.IsInt3Null() ? 0 : a.Int3;
                        codebook.Int4 = a.IsInt4Null() ? 0 : a.Int4;
                        codebook.Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1;
                        codebook.Decimal2 = a.IsDecimal2Null() ? 0 : a.Decimal2;
                        codebook.DateTime1 = a.IsDateTime1Null() ? DateTime.MinValue : a.DateTime1;
                        codebook.DateTime2 = a.IsDateTime2Null() ? DateTime.MinValue : a.DateTime2;

                        return codebook;
                    }).ToList();
                }
            }
            else
            {
                // CheckColumnName throws ArgumentException for a null or unusable name. The value
                // is wrapped in single quotes with each embedded quote doubled, and a null value
                // is compared as an empty string. Example: propertyName Text3 and value it's give
                // " AND Text3='it''s' ".
                var sqlString = string.Format(" AND {0}='{1}' ", CheckColumnName(propertyName), (value ?? string.Empty).Replace("'", "''"));
                // ToList forces the deferred query at once, so the list is complete and the
                // connection closed before the method returns.
                return GetCodeBookItems(type, sqlString).ToList();
            }

            
        }


        #endregion  

        #region HEADERS

        /// <summary>
        /// Vrací všechny typy položek HEADER
        /// </summary>
        /// <returns>Seznam typů</returns>
        public List<string> GetHeaderTypes()
        {
            using (var table = new Database.KCollectDataSetTableAdapters.HeaderTypesTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                // Same adapter pattern as GetCodeBookTypes: a fresh adapter, its connection string
                // replaced, and the list built before disposal.
                var headerTypes = table.GetData().Select(c => c.Type).ToList();

                return headerTypes;
            }
        }

        /// <summary>
        /// Vrací všechny položky 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Header> GetAllHeaders(string type)
        {
            // Deferred like the other iterators; nothing is read until the first MoveNext.
            if (disposing)
                yield break;

            // Each header of the requested type is returned with the number of its items; a header
            // with three items gets ItemCount 3. Every selected header column must also appear in
            // GROUP BY. The select order fixes ordinals 0 to 14 read below, and with no ORDER BY
            // the row order is whatever the engine returns.
            string strSqlQry = @"SELECT 
                                    h1.[Id], 
                                    h1.[Type], 
                                    h1.[Text1], 
                                    h1.[Text2], 
                                    h1.[Text3], 
                                    h1.[Text4], 
                                    h1.[Text5], 
                                    h1.[Text6], 
                                    h1.[Int1], 
                                    h1.[Decimal1], 
                                    h1.[DateCreated], 
                                    h1.[DateTime1], 
                                    h1.[DateTime2], 
                                    h1.[UserId],
                                    COUNT(i1.[Id]) as ItemCount
                                    FROM [Headers] h1 LEFT JOIN [Items] i1
                                    ON h1.Id = i1.HeaderId
                                    WHERE h1.Type = @p1
                                    GROUP BY
                                    h1.[Id], 
                                    h1.[Type], 
                                    h1.[Text1], 
                                    h1.[Text2], 
                                    h1.[Text3], 
                                    h1.[Text4], 
                                    h1.[Text5], 
                                    h1.[Text6], 
                                    h1.[Int1], 
                                    h1.[Decimal1], 
                                    h1.[DateCreated], 
                                    h1.[DateTime1], 
                                    h1.[DateTime2],
                                    h1.[UserId]";

            // Own connection per enumeration, opened on the first MoveNext and closed in the
            // finally below.
            using (var conn = new SqlCeConnection(ConnectionString))
            {
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = strSqlQry;

                        command.Parameters.Add(new SqlCeParameter("p1", System.Data.SqlDbType.NVarChar));
                        command.Parameters["p1"].Value = type;

                        var reader = command.ExecuteReader();
                        // Rows are read until the reader runs dry or Dispose sets the flag.
                        while (reader.Read() && !disposing)
                        {
                            // ItemCount comes from the COUNT column at ordinal 14. Header text
                            // columns that are NULL become null here, not an empty string.
                            yield return new Header()
                            {
                                Id = reader.GetInt32(0),
                                Type = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Text1 = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Text2 = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Text3 = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Text4 = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Text5 = reader.IsDBNull(6) ? null : reader.GetString(6),
                                Text6 = reader.IsDBNull(7) ? null : reader.GetString(7),
                                Int1 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8),
                                Decimal1 = reader.IsDBNull(9) ? 0 : reader.GetDecimal(9),
                                DateCreated = reader.IsDBNull(10) ? new DateTime() : reader.GetDateTime(10),
                                DateTime1 = reader.IsDBNull(11) ? new DateTime() : reader.GetDateTime(11),
                                DateTime2 = reader.IsDBNull(12) ? new DateTime() : reader.GetDateTime(12),
                                UserId = reader.IsDBNull(13) ? 0 : reader.GetInt32(13),
                                ItemCount = reader.IsDBNull(14) ? 0 : reader.GetInt32(14)
                            };
                        }
                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }


        /// <summary>
        /// Vrací položky bez filtru, pouze seřazeny
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sort"></param>        
        /// <returns></returns>
        public IEnumerable<Header> GetAllHeaders(string type, string sort)
        {
            // The sort is validated immediately, at the call, even though GetHeaders only runs
            // once the result is enumerated. Its columns are the header's, as Items has the same
            // names.
            var sqlString = string.Format(" ORDER BY {0} ", string.Join(",", CheckSortExpression(sort).Split(',').Select(term => "h1." + term.Trim())));

            // An empty filter is passed, so only the type condition and the prefixed ORDER BY
            // apply. Example: sort 'Text1 DESC, Id' becomes ' ORDER BY h1.Text1 DESC,h1.Id '.
            return GetHeaders(type, "", sqlString);
        }

        /// <summary>
        /// Vrací položky - filtrovány a setříděny
        /// Hlavní metoda pro vracení položek
        /// </summary>        
        /// <param name="type"></param>
        /// <param name="sqlString">Filtr (AND ...)</param>
        /// <param name="sort">Sortovací string (ORDER BY ...)</param>
        /// <returns></returns>
        private IEnumerable<Header> GetHeaders(string type, string sqlString, string sort = "")
        {
            // Returns nothing when the provider was disposed before enumeration started.
            if (disposing)
                yield break;

            // The caller's fragment is spliced in between WHERE and GROUP BY, so a filter that
            // starts with AND narrows the WHERE clause; a sort follows GROUP BY. The LEFT JOIN
            // keeps headers that have no items. COUNT(i1.[Id]) skips the NULLs from unmatched
            // rows, so such headers get ItemCount 0, not 1.
            string strSqlQry = string.Format(@"SELECT 
                                h1.[Id], 
                                h1.[Type], 
                                h1.[Text1], 
                                h1.[Text2], 
                                h1.[Text3], 
                                h1.[Text4], 
                                h1.[Text5], 
                                h1.[Text6], 
                                h1.[Int1], 
                                h1.[Decimal1], 
                                h1.[DateCreated], 
                                h1.[DateTime1], 
                                h1.[DateTime2], 
                                h1.[UserId],
                                COUNT(i1.[Id]) as ItemCount
                                FROM [Headers] h1 LEFT JOIN [Items] i1
                                ON h1.Id = i1.HeaderId
                                WHERE h1.Type = @p1 {0}
                                GROUP BY
                                h1.[Id], 
                                h1.[Type], 
                                h1.[Text1], 
                                h1.[Text2], 
                                h1.[Text3], 
                                h1.[Text4], 
                                h1.[Text5], 
                                h1.[Text6], 
                                h1.[Int1], 
                                h1.[Decimal1], 
                                h1.[DateCreated], 
                                h1.[DateTime1], 
                                h1.[DateTime2],
                                h1.[UserId] {1}", sqlString, sort);
                                
            // From here the body matches GetAllHeaders(type): its own connection, the type bound
            // as @p1, and rows yielded until the reader ends or the flag is set.
            using (var conn = new SqlCeConnection(ConnectionString))
            {
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = strSqlQry;

                        command.Parameters.Add(new SqlCeParameter("p1", System.Data.SqlDbType.NVarChar));
                        command.Parameters["p1"].Value = type;

                        var reader = command.ExecuteReader();
                        while (reader.Read() && !disposing)
                        {
                            // Ordinals must stay in step with the SELECT list above; they are the
                            // same as in GetAllHeaders(type).
                            yield return new Header()
                            {
                                Id = reader.GetInt32(0),
                                Type = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Text1 = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Text2 = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Text3 = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Text4 = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Text5 = reader.IsDBNull(6) ? null : reader.GetString(6),
                                Text6 = reader.IsDBNull(7) ? null : reader.GetString(7),
                                Int1 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8),
                                Decimal1 = reader.IsDBNull(9) ? 0 : reader.GetDecimal(9),
                                DateCreated = reader.IsDBNull(10) ? new DateTime() : reader.GetDateTime(10),
                                DateTime1 = reader.IsDBNull(11) ? new DateTime() : reader.GetDateTime(11),
                                DateTime2 = reader.IsDBNull(12) ? new DateTime() : reader.GetDateTime(12),
                                UserId = reader.IsDBNull(13) ? 0 : reader.GetInt32(13),
                                ItemCount = reader.IsDBNull(14) ? 0 : reader.GetInt32(14)
                            };
                        }
                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        /// <summary>
        /// Vrací Header podle Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>Header</returns>
        public Header GetHeaderById(int id)
        {
            // Reads the header row through the typed adapter. A missing Id gives null, and no item
            // query is made.
            using (var table = new Database.KCollectDataSetTableAdapters.HeadersTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                var itemRow = table.GetDataById(id).FirstOrDefault();

                if (itemRow == null)
                    return null;


                Header header = new Header(); 

                //BaseEntity
                header.Id = itemRow.Id;
                // Scalar columns are copied as elsewhere in the adapter path: an empty string for
                // NULL text, 0 for NULL numbers and DateTime.MinValue for NULL dates.
                header.Type = itemRow.Type;
                header.Text1 = itemRow.IsText1Null() ? "" : itemRow.Text1;
                header.Text2 = itemRow.IsText2Null() ? "" : itemRow.Text2;
                header.Text3 = itemRow.IsText3Null() ? "" : itemRow.Text3;
                header.Text4 = itemRow.IsText4Null() ? "" : itemRow.Text4;
                header.Text5 = itemRow.IsText5Null() ? "" : itemRow.Text5;
                header.Text6 = itemRow.IsText6Null() ? "" : itemRow.Text6;
                header.Int1 = itemRow.IsInt1Null() ? 0 : itemRow.Int1;
                header.Decimal1 = itemRow.IsDecimal1Null() ? 0 : itemRow.Decimal1;
                header.DateCreated = itemRow.IsDateCreatedNull() ? DateTime.MinValue : itemRow.DateCreated;
                header.DateTime1 = itemRow.IsDateTime1Null() ? DateTime.MinValue : itemRow.DateTime1;
                header.DateTime2 = itemRow.IsDateTime2Null() ? DateTime.MinValue : itemRow.DateTime2;
                // ItemCount is read from the row the adapter query returns, not counted from the
                // items loaded below.
                header.ItemCount = itemRow.IsItemCountNull() ? 0 : itemRow.ItemCount;


                // The items adapter reuses the header adapter's connection object, so both reads
                // use the same connection settings.
                using (var itemsTable = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
                {
                    itemsTable.Connection = table.Connection;
                    
                    // Every item of the header is loaded eagerly, in the order GetDataByHeaderId
                    // returns them, and added to header.Items.
                    foreach (var itemRow2 in itemsTable.GetDataByHeaderId(id))
                    {
                        // Each Item points back at the header being built. Following Header from
                        // an item and Items from the header therefore loops, and any recursive
                        // walk of the result must allow for that.
                        header.Items.Add(new Item()
                        {
                            //BaseEntity

                            Id = itemRow2.Id,
                            Type = itemRow2.Type,
                            Text1 = itemRow2.IsText1Null() ? "" : itemRow2.Text1,
                            Text2 = itemRow2.IsText2Null() ? "" : itemRow2.Text2,
                            Text3 = itemRow2.IsText3Null() ? "" : itemRow2.Text3,
                            Text4 = itemRow2.IsText4Null() ? "" : itemRow2.Text4,
                            Text5 = itemRow2.IsText5Null() ? "" : itemRow2.Text5,
                            Text6 = itemRow2.IsText6Null() ? "" : itemRow2.Text6,
                            Int1 = itemRow2.IsInt1Null() ? 0 : itemRow2.Int1,
                            Int2 = itemRow2.IsInt2Null() ? 0 : itemRow2.Int2,
                            Decimal1 = itemRow2.IsDecimal1Null() ? 0 : itemRow2.Decimal1,
                            Decimal2 = itemRow2.IsDecimal2Null() ? 0 : itemRow2.Decimal2,
                            DateCreated = itemRow2.IsDateCreatedNull() ? DateTime.MinValue : itemRow2.DateCreated,
                            DateTime1 = itemRow2.IsDateTime1Null() ? DateTime.MinValue : itemRow2.DateTime1,
                            DateTime2 = itemRow2.IsDateTime2Null() ? DateTime.MinValue : itemRow2.DateTime2,
                            IdUser = itemRow2.IsUserIdNull() ? 0 : itemRow2.UserId,
                            IdHeader = itemRow2.IsHeaderIdNull() ? 0 : itemRow2.HeaderId,
                            Header = header
                        });
                    }
                }

                // Returned from inside both usings, so both adapters are disposed only after the
                // header and its items are fully built.
                return header;
            }
        }

        /// <summary>
        /// Vyhledává Headery podle daného filtru. Prázdný seznam v případě nenalezení. 
        /// </summary>
        /// <param name="type">Typ Headeru</param>
        /// <param name="propertyName">Jmeno properticku</param>
        /// <param name="value">Hodnota filtru</param>        
        /// <returns>Vrací List Header podle zadané hodnoty</returns>
        public List<Header> FindHeaderByProperty(string type, string propertyName, string value)
        {
            // Same split as FindCodeBookByProperty: Text1 and Text2 use adapter queries, and any
            // other name is checked and spliced into the GetHeaders filter.
            if (propertyName == "Text1" || propertyName == "Text2")
            {
                using (var table = new Database.KCollectDataSetTableAdapters.HeadersTableAdapter())
                {
                    table.Connection.ConnectionString = ConnectionString;

                    Database.KCollectDataSet.HeadersDataTable dataTable;

                    if (propertyName == "Text1")
                        dataTable = table.GetDataByText1(type, value);
                    else
                        dataTable = table.GetDataByText2(type, value);


                    // This path maps ItemCount from the row; the headers' items are not loaded.
                    return dataTable.Select(a =>
                    {
                        Header header = new Header();

                        //BaseEntity
                        header.Id = a.Id;
                        header.Type = a.Type;
                        header.Text1 = a.IsText1Null() ? "" : a.Text1;
                        header.Text2 = a.IsText2Null() ? "" : a.Text2;
                        header.Text3 = a.IsText3Null() ? "" : a.Text3;
                        header.Text4 = a.IsText4Null() ? "" : a.Text4;
                        header.Text5 = a.IsText5Null() ? "" : a.Text5;
                        header.Text6 = a.IsText6Null() ? "" : a.Text6;
                        header.Int1 = a.IsInt1Null() ? 0 : a.Int1;
                        header.Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1;
                        header.DateCreated = a.IsDateCreatedNull() ? DateTime.MinValue : a.DateCreated;
                        header.DateTime1 = a.IsDateTime1Null() ? DateTime.MinValue : a.DateTime1;
                        header.DateTime2 = a.IsDateTime2Null() ? DateTime.MinValue : a.DateTime2;
                        header.ItemCount = a.IsItemCountNull() ? 0 : a.ItemCount;

                        return header;
                    }).ToList();
                }
            }
            else
            {
                // The h1 alias binds the column to the Headers side of the joined query. Example:
                // propertyName Text5 and value abc give " AND h1.Text5 = 'abc' ", which is placed
                // before GROUP BY and so filters headers before their items are counted.
                var sqlString = string.Format(" AND h1.{0} = '{1}' ", CheckColumnName(propertyName), (value ?? string.Empty).Replace("'", "''"));

                // GetHeaders is deferred, so ToList runs the query here. If nothing matches, the
                // result is an empty list.
                return GetHeaders(type, sqlString).ToList();
            }
        }

        /// <summary>
        /// Metoda vloží jeden HEADER  
        /// </summary>
        /// <param name="header">Header</param>
        /// <returns>novýHeader</returns>
        public Header InsertHeader(Header header)
        {
            // The connection is created and opened here rather than by the adapter, so the
            // transaction below and the adapter's commands share it.
            using (var conn = new SqlCeConnection(ConnectionString))
            using (var table = new Database.KCollectDataSetTableAdapters.HeadersTableAdapter())
            {
                // The connection is assigned before Open, so the adapter works on this connection
                // and not on one of its own.
                table.Connection = conn;
                conn.Open();

                Database.KCollectDataSet.HeadersRow itemRow;

                // The insert and the read-back of the new row run between BeginTransaction and
                // Commit on this one connection. If either throws, the using disposes the
                // transaction without a Commit.
                using (var tr = conn.BeginTransaction())
                {
                    // DateCreated is always set to DateTime.Now; the caller's header.DateCreated
                    // is ignored.
                    table.Insert1(header.Type,
                                    header.Text1,
                                    header.Text2,
                                    header.Text3,
                                    header.Text4,
                                    header.Text5,
                                    header.Text6,
                                    header.Int1,
                                    header.Decimal1,
                                    DateTime.Now,
                                    header.DateTime1,
                                    header.DateTime2,
                                    header.UserId);

                    // GetDataByLastRecord is used only to learn the new row's Id; the row is then
                    // read again by that Id, and that second read supplies the returned values.
                    itemRow = table.GetDataByLastRecord().FirstOrDefault();

                    if (itemRow != null)
                    {
                        // The reread runs inside the same transaction, so it sees the row just
                        // inserted.
                        itemRow = table.GetDataById(itemRow.Id).FirstOrDefault();
                    }

                    // Commit comes after the read-back, so the new row is committed even when the
                    // read-back gave null.
                    tr.Commit();
                }

                conn.Close();

                // A null result here means the row could not be read back, not that the insert was
                // skipped.
                if (itemRow == null)
                    return null;


                // The result is a new object built from the stored row, not the argument. Id and
                // DateCreated come from the database, and ItemCount is not set, so it stays at its
                // default.
                return new Header()
                {
                    Id = itemRow.Id,
                    Type = itemRow.Type,
                    Text1 = itemRow.IsText1Null() ? "" : itemRow.Text1,
                    Text2 = itemRow.IsText2Null() ? "" : itemRow.Text2,
                    Text3 = itemRow.IsText3Null() ? "" : itemRow.Text3,
                    Text4 = itemRow.IsText4Null() ? "" : itemRow.Text4,
                    Text5 = itemRow.IsText5Null() ? "" : itemRow.Text5,
                    Text6 = itemRow.IsText6Null() ? "" : itemRow.Text6,
                    Int1 = itemRow.IsInt1Null() ? 0 : itemRow.Int1,
                    Decimal1 = itemRow.IsDecimal1Null() ? 0 : itemRow.Decimal1,
                    DateCreated = itemRow.IsDateCreatedNull() ? DateTime.MinValue : itemRow.DateCreated,
                    DateTime1 = itemRow.IsDateTime1Null() ? DateTime.MinValue : itemRow.DateTime1,
                    DateTime2 = itemRow.IsDateTime2Null() ? DateTime.MinValue : itemRow.DateTime2
                };
            }
        }


        /// <summary>
        /// Metoda updatuje jeden Header na základě jeho Id a dalších parametrů. 
        /// </summary>
        /// <param name="header">Objekt Header na updatování</param>
        /// <returns>výstupní objekt. Bool</returns>
        public bool UpdateHeader(Header header)
        {
            // Runs one UPDATE through a fresh adapter on its own connection, with no transaction.
            using (var table = new Database.KCollectDataSetTableAdapters.HeadersTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;

                // Every listed column is written from the argument, and the row is matched by
                // header.Id, the last argument. The result is true when at least one row changed
                // and false when no header has that Id. The caller's DateCreated is written back
                // as given, so a header built from scratch rather than loaded replaces the stored
                // creation time.
                return
                    table.Update1(header.Type,
                                    header.Text1,
                                    header.Text2,
                                    header.Text3,
                                    header.Text4,
                                    header.Text5,
                                    header.Text6,
                                    header.Int1,
                                    header.Decimal1,
                                    header.DateCreated,
                                    header.DateTime1,
                                    header.DateTime2,
                                    header.UserId,
                                    header.Id) > 0;

            }

        }

        /// <summary>
        /// Metoda smaže Header pomocí Id Headeru + všechny jeho Items.
        /// Nejprve smaže Items a nakonec Header. Transakce se nepoužívá.
        /// </summary>
        /// <param name="headerId"></param>
        /// <returns>Počet smazaných záznamů</returns>
        public int DeleteHeaderWithItems(int headerId)
        {
            // Items go first, through an items adapter whose connection string is set here; the
            // headers adapter below borrows the same connection object.
            using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;

                // Number of item rows removed; zero when the header has none.
                var count = table.DeleteByHeader(headerId);

                using (var table2 = new HeadersTableAdapter())
                {
                    // Sharing the connection object keeps both deletes on the same database
                    // settings.
                    table2.Connection = table.Connection;
                    // The header delete is added to the item count. Example: a header with 3 items
                    // gives 3 + 1 = 4, and an unknown header Id gives 0. Items whose header row is
                    // already gone still count.
                    count += table2.Delete1(headerId);

                    return count;
                }
            }
        }

        #endregion        


        #region Items

        /// <summary>
        /// Vrací všechny typy položek ITEM
        /// </summary>
        /// <returns>Seznam typů</returns>
        public List<string> GetItemTypes()
        {
            using (var table = new Database.KCollectDataSetTableAdapters.ItemTypesTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                // Same adapter pattern as the other type lists; the list is built before the
                // adapter is disposed.
                var itemTypes = table.GetData().Select(c => c.Type).ToList();

                return itemTypes;
            }
        }


        /// <summary>
        /// Vrací všechny položky uvedeného typu. 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Item> GetAllItems(string type)
        {
            // Deferred; the flag is checked and the query run only when enumeration begins.
            if (disposing)
                yield break;

            // HeaderRank comes from a self join. Each item a1 is paired with every item a2 of the
            // same header whose Id is not larger, and COUNT gives its 1-based position by Id
            // within that header; items 10, 12 and 17 get ranks 1, 2 and 3. Only a1 is limited to
            // the type, so with types A, B, A the two A items get ranks 1 and 3. An item with a
            // NULL HeaderId matches no a2 row and is not returned.
            string strSqlQry = @"SELECT 
                                    a1.[Id], 
                                    a1.[Type], 
                                    a1.[Text1], 
                                    a1.[Text2], 
                                    a1.[Text3], 
                                    a1.[Text4], 
                                    a1.[Text5], 
                                    a1.[Text6], 
                                    a1.[Int1], 
                                    a1.[Int2], 
                                    a1.[Decimal1], 
                                    a1.[Decimal2], 
                                    a1.[DateCreated], 
                                    a1.[DateTime1], 
                                    a1.[DateTime2], 
                                    a1.[UserId], 
                                    a1.[HeaderId], 
                                    COUNT(a2.Id) HeaderRank
                                      FROM Items a1, Items a2
                                     WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId and a1.Type=@p1
                                    GROUP BY 
                                    a1.[Id],
                                    a1.[Type], 
                                    a1.[Text1], 
                                    a1.[Text2], 
                                    a1.[Text3], 
                                    a1.[Text4], 
                                    a1.[Text5], 
                                    a1.[Text6], 
                                    a1.[Int1], 
                                    a1.[Int2], 
                                    a1.[Decimal1], 
                                    a1.[Decimal2], 
                                    a1.[DateCreated], 
                                    a1.[DateTime1], 
                                    a1.[DateTime2], 
                                    a1.[UserId], 
                                    a1.[HeaderId]
                                    ORDER BY a1.Id";

            // Same connection lifetime as the other iterators: open during enumeration and closed
            // at its end or on early disposal.
            using (var conn = new SqlCeConnection(ConnectionString))
            {
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = strSqlQry;

                        command.Parameters.Add(new SqlCeParameter("p1", System.Data.SqlDbType.NVarChar));
                        command.Parameters["p1"].Value = type;

                        var reader = command.ExecuteReader();
                        while (reader.Read() && !disposing)
                        {
                            // Ordinals 0 to 17 follow the SELECT list. HeaderRank at 17 is at
                            // least 1 for any returned row, because each item pairs with itself.
                            yield return new Item()
                            {
                                Id = reader.GetInt32(0),
                                Type = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Text1 = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Text2 = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Text3 = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Text4 = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Text5 = reader.IsDBNull(6) ? null : reader.GetString(6),
                                Text6 = reader.IsDBNull(7) ? null : reader.GetString(7),
                                Int1 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8),
                                Int2 = reader.IsDBNull(9) ? 0 : reader.GetInt32(9),
                                Decimal1 = reader.IsDBNull(10) ? 0 : reader.GetDecimal(10),
                                Decimal2 = reader.IsDBNull(11) ? 0 : reader.GetDecimal(11),
                                DateCreated = reader.IsDBNull(12) ? new DateTime() : reader.GetDateTime(12),
                                DateTime1 = reader.IsDBNull(13) ? new DateTime() : reader.GetDateTime(13),
                                DateTime2 = reader.IsDBNull(14) ? new DateTime() : reader.GetDateTime(14),
                                IdUser = reader.IsDBNull(15) ? 0 : reader.GetInt32(15),
                                IdHeader = reader.IsDBNull(16) ? 0 : reader.GetInt32(16),
                                HeaderRank = reader.IsDBNull(17) ? 0 : reader.GetInt32(17)
                            };
                        }
                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        /// <summary>
        /// Vrací položky bez filtru, pouze seřazeny
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sort"></param>        
        /// <returns></returns>
        public IEnumerable<Item> GetAllItems(string type, string sort)
        {
            // The sort is validated immediately, at the call, while the query is deferred until
            // enumeration. Its columns are a1's, as the query joins Items to itself.
            var sqlString = string.Format(" ORDER BY {0} ", string.Join(",", CheckSortExpression(sort).Split(',').Select(term => "a1." + term.Trim())));

            // The fragment is empty, and the prefixed sort replaces the default ORDER BY a1.Id.
            // Example: 'Int2 DESC' becomes ' ORDER BY a1.Int2 DESC '.
            return GetItems(type, "", sqlString);
        }



        /// <summary>
        /// Vrací položky - filtrovány a setříděny
        /// Hlavní metoda pro vracení položek
        /// </summary>        
        /// <param name="type"></param>
        /// <param name="sqlString">Filtr (AND ...)</param>
        /// <param name="sort">Sortovací string (ORDER BY ...)</param>
        /// <returns></returns>
        private IEnumerable<Item> GetItems(string type, string sqlString, string sort = " ORDER BY a1.Id")
        {
            // A null type ends the sequence at once, so the string-built item searches return no
            // rows for a null type instead of querying.
            if (disposing || type == null)
                yield break;

            // Same query as GetAllItems, with the caller's fragment placed straight after the
            // WHERE conditions. It must therefore start with AND; the sort, a1.Id unless given, stays
            // at the end. HeaderRank is always counted over all items of the header, whatever the
            // fragment filters out of a1.
            string strSqlQry = string.Format(@"SELECT 
                                    a1.[Id], 
                                    a1.[Type], 
                                    a1.[Text1], 
                                    a1.[Text2], 
                                    a1.[Text3], 
                                    a1.[Text4], 
                                    a1.[Text5], 
                                    a1.[Text6], 
                                    a1.[Int1], 
                                    a1.[Int2], 
                                    a1.[Decimal1], 
                                    a1.[Decimal2], 
                                    a1.[DateCreated], 
                                    a1.[DateTime1], 
                                    a1.[DateTime2], 
                                    a1.[UserId], 
                                    a1.[HeaderId], 
                                    COUNT(a2.Id) HeaderRank
                                      FROM Items a1, Items a2
                                     WHERE a1.Id >= a2.Id and a1.HeaderId=a2.HeaderId and a1.Type=@p1 {0}
                                    GROUP BY 
                                    a1.[Id], 
                                    a1.[Type], 
                                    a1.[Text1], 
                                    a1.[Text2], 
                                    a1.[Text3], 
                                    a1.[Text4], 
                                    a1.[Text5], 
                                    a1.[Text6], 
                                    a1.[Int1], 
                                    a1.[Int2], 
                                    a1.[Decimal1], 
                                    a1.[Decimal2], 
                                    a1.[DateCreated], 
                                    a1.[DateTime1], 
                                    a1.[DateTime2], 
                                    a1.[UserId], 
                                    a1.[HeaderId]
                                    {1}", sqlString, sort);

            // Same body as GetAllItems; only the spliced fragment and the sort differ.
            using (var conn = new SqlCeConnection(ConnectionString))
            {
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        conn.Open();
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = strSqlQry;

                        command.Parameters.Add(new SqlCeParameter("p1", System.Data.SqlDbType.NVarChar));
                        command.Parameters["p1"].Value = type;

                        var reader = command.ExecuteReader();
                        while (reader.Read() && !disposing)
                        {
                            // Mapping matches GetAllItems field for field, including HeaderRank at
                            // ordinal 17.
                            yield return new Item()
                            {
                                Id = reader.GetInt32(0),
                                Type = reader.IsDBNull(1) ? null : reader.GetString(1),
                                Text1 = reader.IsDBNull(2) ? null : reader.GetString(2),
                                Text2 = reader.IsDBNull(3) ? null : reader.GetString(3),
                                Text3 = reader.IsDBNull(4) ? null : reader.GetString(4),
                                Text4 = reader.IsDBNull(5) ? null : reader.GetString(5),
                                Text5 = reader.IsDBNull(6) ? null : reader.GetString(6),
                                Text6 = reader.IsDBNull(7) ? null : reader.GetString(7),
                                Int1 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8),
                                Int2 = reader.IsDBNull(9) ? 0 : reader.GetInt32(9),
                                Decimal1 = reader.IsDBNull(10) ? 0 : reader.GetDecimal(10),
                                Decimal2 = reader.IsDBNull(11) ? 0 : reader.GetDecimal(11),
                                DateCreated = reader.IsDBNull(12) ? new DateTime() : reader.GetDateTime(12),
                                DateTime1 = reader.IsDBNull(13) ? new DateTime() : reader.GetDateTime(13),
                                DateTime2 = reader.IsDBNull(14) ? new DateTime() : reader.GetDateTime(14),
                                IdUser = reader.IsDBNull(15) ? 0 : reader.GetInt32(15),
                                IdHeader = reader.IsDBNull(16) ? 0 : reader.GetInt32(16),
                                HeaderRank = reader.IsDBNull(17) ? 0 : reader.GetInt32(17)
                            };
                        }
                    }
                }
                finally
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }

        /// <summary>
        /// Vrací všechny položky uvedeného headeru. 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Item> GetItemsByHeaderId(int headerId)
        {
            // Eager, unlike GetAllItems: the adapter query runs at the call and a List is
            // returned, so the disposing flag has no effect.
            using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                // GetDataByHeaderId fills a whole DataTable in memory; the Select below only maps
                // it.
                Database.KCollectDataSet.ItemsDataTable itemsTable = table.GetDataByHeaderId(headerId);

                // In this mapping NULL DateTime1 and DateTime2 become null rather than
                // DateTime.MinValue, and IdQuestion and HeaderRank are taken from the row.
                return itemsTable.Select(a => new Item()
                {

                    Id = a.Id,
                    IdQuestion = a.QuestionId,
                    Type = a.Type,
                    Text1 = a.IsText1Null() ? "" : a.Text1,
                    Text2 = a.IsText2Null() ? "" : a.Text2,
                    Text3 = a.IsText3Null() ? "" : a.Text3,
                    Text4 = a.IsText4Null() ? "" : a.Text4,
                    Text5 = a.IsText5Null() ? "" : a.Text5,
                    Text6 = a.IsText6Null() ? "" : a.Text6,
                    Int1 = a.IsInt1Null() ? 0 : a.Int1,
                    Int2 = a.IsInt2Null() ? 0 : a.Int2,
                    Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1,
                    Decimal2 = a.IsDecimal2Null() ? 0 : a.Decimal2,
                    DateCreated = a.IsDateCreatedNull() ? DateTime.MinValue : a.DateCreated,
                    DateTime1 = a.IsDateTime1Null() ? null : (DateTime?)a.DateTime1,
                    DateTime2 = a.IsDateTime2Null() ? null : (DateTime?)a.DateTime2,
                    IdUser = a.IsUserIdNull() ? 0 : a.UserId,
                    IdHeader = a.IsHeaderIdNull() ? 0 : a.HeaderId,
                    HeaderRank = a.IsHeaderRankNull() ? 0 : a.HeaderRank

                }).ToList();
            }
        }
        

        /// <summary>
        /// Vrací Item se zadaným Id. Pokud neexistuje, vrací null. 
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>Vrací nalezený Item, pokud chybí Id, tak Null</returns>
        public Item GetItemById(int id)
        {
            // Typed-adapter lookup by Id. FirstOrDefault yields null for an unknown Id, and that
            // null is returned.
            using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                var itemRow = table.GetDataById(id).FirstOrDefault();

                if (itemRow == null)
                    return null;


                // Here NULL DateTime1 and DateTime2 become DateTime.MinValue, while
                // GetItemsByHeaderId and the Find methods give null for the same columns.
                return new Item()
                {
                    //BaseEntity

                    Id = itemRow.Id,
                    IdQuestion = itemRow.QuestionId,
                    Type = itemRow.Type,
                    Text1 = itemRow.IsText1Null() ? "" : itemRow.Text1,
                    Text2 = itemRow.IsText2Null() ? "" : itemRow.Text2,
                    Text3 = itemRow.IsText3Null() ? "" : itemRow.Text3,
                    Text4 = itemRow.IsText4Null() ? "" : itemRow.Text4,
                    Text5 = itemRow.IsText5Null() ? "" : itemRow.Text5,
                    Text6 = itemRow.IsText6Null() ? "" : itemRow.Text6,
                    Int1 = itemRow.IsInt1Null() ? 0 : itemRow.Int1,
                    Int2 = itemRow.IsInt2Null() ? 0 : itemRow.Int2,
                    Decimal1 = itemRow.IsDecimal1Null() ? 0 : itemRow.Decimal1,
                    Decimal2 = itemRow.IsDecimal2Null() ? 0 : itemRow.Decimal2,
                    DateCreated = itemRow.IsDateCreatedNull() ? DateTime.MinValue : itemRow.DateCreated,
                    DateTime1 = itemRow.IsDateTime1Null() ? DateTime.MinValue : itemRow.DateTime1,
                    DateTime2 = itemRow.IsDateTime2Null() ? DateTime.MinValue : itemRow.DateTime2,
                    IdUser = itemRow.IsUserIdNull() ? 0 : itemRow.UserId,
                    IdHeader = itemRow.IsHeaderIdNull() ? 0 : itemRow.HeaderId,
                    HeaderRank = itemRow.IsHeaderRankNull() ? 0 : itemRow.HeaderRank
                };
            }
        }


        /// <summary>
        /// Vyhledává Items podle daného filtru. Prázdný seznam v případě nenalezení.
        /// </summary>
        /// <param name="type">Typ Items</param>
        /// <param name="propertyName">Jmeno filtru</param>
        /// <param name="value">Hodnota filtru</param>
        /// <returns>Všechny items, které vyhovují filtru</returns>
        public List<Item> FindItemByProperty(string type, string propertyName, string value)
        {
            // Text1 and Text2 use adapter queries that take the type and value as arguments; any
            // other name is checked and spliced into the GetItems filter.
            if (propertyName == "Text1" || propertyName == "Text2")
            {
                using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
                {
                    table.Connection.ConnectionString = ConnectionString;

                    Database.KCollectDataSet.ItemsDataTable dataTable;

                    if (propertyName == "Text1")
                        dataTable = table.GetDataByText1(type, value);
                    else
                        dataTable = table.GetDataByText2(type, value);


                    // Built in full with ToList before the adapter is disposed.
                    return dataTable.Select(a => new Item()
                    {
                        Id = a.Id,
                        IdQuestion = a.QuestionId,
                        Type = a.Type,
                        Text1 = a.IsText1Null() ? "" : a.Text1,
                        Text2 = a.IsText2Null() ? "" : a.Text2,
                        Text3 = a.IsText3Null() ? "" : a.Text3,
                        Text4 = a.IsText4Null() ? "" : a.Text4,
                        Text5 = a.IsText5Null() ? "" : a.Text5,
                        Text6 = a.IsText6Null() ? "" : a.Text6,
                        Int1 = a.IsInt1Null() ? 0 : a.Int1,
                        Int2 = a.IsInt2Null() ? 0 : a.Int2,
                        Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1,
                        Decimal2 = a.IsDecimal2Null() ? 0 : a.Decimal2,
                        DateCreated = a.IsDateCreatedNull() ? DateTime.MinValue : a.DateCreated,
                        DateTime1 = a.IsDateTime1Null() ? null : (DateTime?)a.DateTime1,
                        DateTime2 = a.IsDateTime2Null() ? null : (DateTime?)a.DateTime2,
                        IdUser = a.IsUserIdNull() ? 0 : a.UserId,
                        IdHeader = a.IsHeaderIdNull() ? 0 : a.HeaderId,
                        HeaderRank = a.IsHeaderRankNull() ? 0 : a.HeaderRank
                    }).ToList();
                }
            }
            else
            {
                // Example: propertyName Int1 and value 5 give " AND a1.Int1 = '5'", added after
                // the type condition. A null value is compared as an empty string.
                var sqlString = string.Format(" AND a1.{0} = '{1}'", CheckColumnName(propertyName), (value ?? string.Empty).Replace("'", "''"));

                // A null type returns an empty list here, since GetItems stops before querying.
                return GetItems(type, sqlString).ToList();
            }
        }


        /// <summary>
        /// Ve zvoleném Header a typu vyhledává položky podle zadané property a hodnoty. 
        /// </summary>
        /// <param name="headerId">Id headeru v kterém se má hledat</param>
        /// <param name="type">Typ</param>
        /// <param name="propertyName">Jmeno filtru</param>
        /// <param name="value">Hodnota filtru</param>        
        /// <returns>List nalezených Items</returns>
        public List<Item> FindItemByPropertyInHeader(int headerId, string type, string propertyName, string value)
        {
            // The header-scoped variant: Text1 and Text2 use adapter queries that take headerId,
            // type and value, and other names go through GetItems with an added header condition.
            if (propertyName == "Text1" || propertyName == "Text2")
            {
                using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
                {
                    table.Connection.ConnectionString = ConnectionString;

                    Database.KCollectDataSet.ItemsDataTable dataTable;

                    // Only Text1 or Text2 reach this point, so the else branch means Text2.
                    if (propertyName == "Text1")
                        dataTable = table.GetDataByHeaderIdText1(headerId, type, value);
                    else
                        dataTable = table.GetDataByHeaderIdText2(headerId, type, value);


                    return dataTable.Select(a => new Item()
                    {
                        Id = a.Id,
                        IdQuestion = a.QuestionId,
                        Type = a.Type,
                        Text1 = a.IsText1Null() ? "" : a.Text1,
                        Text2 = a.IsText2Null() ? "" : a.Text2,
                        Text3 = a.IsText3Null() ? "" : a.Text3,
                        Text4 = a.IsText4Null() ? "" : a.Text4,
                        Text5 = a.IsText5Null() ? "" : a.Text5,
                        Text6 = a.IsText6Null() ? "" : a.Text6,
                        Int1 = a.IsInt1Null() ? 0 : a.Int1,
                        Int2 = a.IsInt2Null() ? 0 : a.Int2,
                        Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1,
                        Decimal2 = a.IsDecimal2Null() ? 0 : a.Decimal2,
                        DateCreated = a.IsDateCreatedNull() ? DateTime.MinValue : a.DateCreated,
                        DateTime1 = a.IsDateTime1Null() ? null : (DateTime?)a.DateTime1,
                        DateTime2 = a.IsDateTime2Null() ? null : (DateTime?)a.DateTime2,
                        IdUser = a.IsUserIdNull() ? 0 : a.UserId,
                        IdHeader = a.IsHeaderIdNull() ? 0 : a.HeaderId,
                        HeaderRank = a.IsHeaderRankNull() ? 0 : a.HeaderRank
                    }).ToList();
                }
            }
            else
            {
                // headerId is an int, so it is written as plain digits without quotes. Example:
                // headerId 7, propertyName Text4 and value x give " AND a1.HeaderId = 7 AND
                // a1.Text4 = 'x'".
                var sqlString = string.Format(" AND a1.HeaderId = {0} AND a1.{1} = '{2}'", headerId, CheckColumnName(propertyName), (value ?? string.Empty).Replace("'", "''"));

                return GetItems(type, sqlString).ToList();
            }
        }

        /// <summary>
        /// Metoda vloží jeden Item.  
        /// </summary>
        /// <param name="item">Vkládaný Item</param>
        /// <returns>Vložený Item, včetně přiřazeného ItemId</returns>
        public Item InsertItem(Item item)
        {
            // As in InsertHeader, the connection is created and opened here, and the insert and
            // the read-back share one transaction.
            using (var conn = new SqlCeConnection(ConnectionString))
            using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
            {
                
                conn.Open();

                Database.KCollectDataSet.ItemsRow itemRow;

                using (var tr = conn.BeginTransaction())
                {
                    // The adapter gets the connection after the transaction has begun and before
                    // any of its commands run.
                    table.Connection = conn;
                    // DateCreated is always DateTime.Now; the caller's item.DateCreated is
                    // ignored.
                    table.Insert1(item.IdQuestion,
                                    item.Type,
                                    item.Text1,
                                    item.Text2,
                                    item.Text3,
                                    item.Text4,
                                    item.Text5,
                                    item.Text6,
                                    item.Int1,
                                    item.Int2,
                                    item.Decimal1,
                                    item.Decimal2,
                                    DateTime.Now,
                                    item.DateTime1,
                                    item.DateTime2,
                                    item.IdUser,
                                    item.IdHeader);

                    // The last-record lookup is used only for its Id. The row is then reread by
                    // Id, and that second row supplies every returned field.
                    itemRow = table.GetDataByLastRecord().FirstOrDefault();

                    if(itemRow != null)
                    {
                        itemRow = table.GetDataById(itemRow.Id).FirstOrDefault();
                    }

                    // Commit follows the read-back, so the insert is committed even if the new row
                    // could not be read back and null is returned.
                    tr.Commit();
                }

                // Closed before the result is built; nothing after this point needs the database.
                conn.Close();

                if (itemRow == null)
                    return null;


                // A new Item built from the stored row, not the argument. HeaderRank is not mapped
                // here; the rank is available from GetAllItems or GetItemById.
                return new Item()
                {
                    Id = itemRow.Id,
                    IdQuestion = itemRow.QuestionId,
                    Type = itemRow.Type,
                    Text1 = itemRow.IsText1Null() ? "" : itemRow.Text1,
                    Text2 = itemRow.IsText2Null() ? "" : itemRow.Text2,
                    Text3 = itemRow.IsText3Null() ? "" : itemRow.Text3,
                    Text4 = itemRow.IsText4Null() ? "" : itemRow.Text4,
                    Text5 = itemRow.IsText5Null() ? "" : itemRow.Text5,
                    Text6 = itemRow.IsText6Null() ? "" : itemRow.Text6,
                    Int1 = itemRow.IsInt1Null() ? 0 : itemRow.Int1,
                    Int2 = itemRow.IsInt2Null() ? 0 : itemRow.Int2,
                    Decimal1 = itemRow.IsDecimal1Null() ? 0 : itemRow.Decimal1,
                    Decimal2 = itemRow.IsDecimal2Null() ? 0 : itemRow.Decimal2,
                    DateCreated = itemRow.IsDateCreatedNull() ? DateTime.MinValue : itemRow.DateCreated,
                    DateTime1 = itemRow.IsDateTime1Null() ? DateTime.MinValue : itemRow.DateTime1,
                    DateTime2 = itemRow.IsDateTime2Null() ? DateTime.MinValue : itemRow.DateTime2,
                    IdUser = itemRow.IsUserIdNull() ? 0 : itemRow.UserId,
                    IdHeader = itemRow.IsHeaderIdNull() ? 0 : itemRow.HeaderId
                };

            }
        }

        /// <summary>
        /// Metoda updatuje jeden Item na základě jeho Id a dalších parametrů. 
        /// </summary>
        /// <param name="item">Objekt Item na updatování</param>
        /// <returns>Bool, zda je updatováno</returns>
        public bool UpdateItem(Item item)
        {
            // One UPDATE through a fresh adapter, with no transaction; the row is matched by
            // item.Id, the last argument.
            using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;

                // True if any row matched item.Id. The caller's DateCreated is written back as
                // given, as in UpdateHeader.
                return
                    table.Update1(item.IdQuestion,
                                    item.Type,
                                    item.Text1,
                                    item.Text2,
                                    item.Text3,
                                    item.Text4,
                                    item.Text5,
                                    item.Text6,
                                    item.Int1,
                                    item.Int2,
                                    item.Decimal1,
                                    item.Decimal2,
                                    item.DateCreated,
                                    item.DateTime1,
                                    item.DateTime2,
                                    item.IdUser,
                                    item.IdHeader,
                                    item.Id) > 0;
            }
        }

        /// <summary>
        /// Metoda smaže Item pomocí Id Itemu.
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns>True, pokud byl smazán alespoň jeden záznam.</returns>
        public bool DeleteItem(int itemId)
        {
            // Deletes by Id only and leaves the header row alone. HeaderRank is computed from Ids
            // at read time, so the remaining items move up. Example: after item 12 is deleted from
            // items 10, 12 and 17, item 17 reads as rank 2.
            using (var table = new Database.KCollectDataSetTableAdapters.ItemsTableAdapter())
            {
                table.Connection.ConnectionString = ConnectionString;
                var deletedCount = table.Delete1(itemId);

                // False when no row had that Id.
                return deletedCount > 0;
            }
        }


        #endregion



        #region IDisposable Members

        /// <summary>
        /// Only sets the flag; the instance holds no connection, so there is nothing to release.
        /// Iterators yield nothing if not yet started or stop at their next row, while the
        /// adapter-based methods keep working after this call.
        /// </summary>
        public void Dispose()
        {
            this.disposing = true;
        }

        #endregion
    }
}
