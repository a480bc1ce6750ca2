/*
 * Writes imported header records into the Headers table of the local SQL Server Compact database
 * through an updatable result set. The constructor opens the connection and result set, and
 * ProcessItem inserts one record per dictionary of field values. FinishProcessing closes the
 * connection, and InitData reopens the connection and the result set when needed. All these calls
 * share the connection, command and result set, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data;

using JalmeTro.MobileLibrary.FileProcessing;
using JalmeTro.MobileLibrary.Configuration;

namespace KCollect.Files
{
  public class HeadersImporter: IFileImporter, IDisposable
  {
    private SqlCeConnection connection;
    private SqlCeCommand cmd;
    private SqlCeResultSet rsltSet;

    public HeadersImporter()
    {
      connection = new SqlCeConnection(Configuration.GetConnectionString());
      connection.Open();

      // TableDirect with a table name opens the whole Headers table; the Scrollable and Updatable
      // options allow CreateRecord and Insert, and Read moves to the first row.
      cmd = new SqlCeCommand("Headers", connection);
      cmd.CommandType = CommandType.TableDirect;
      rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);
      rsltSet.Read();
    }

    #region IFileImporter Members

    /// <summary>
    /// A missing key in item or any database error is caught and reported as false, so each record
    /// is either inserted or skipped. Text fields are copied as they are, while Int1, Decimal1 and
    /// both dates are set only when FileHelper.TryParse succeeds; otherwise their columns stay
    /// unset. Ordinal 0 is never written here.
    /// </summary>
    public bool ProcessItem(Dictionary<string, string> item)
    {
      try
      {
        SqlCeUpdatableRecord record = rsltSet.CreateRecord();
        int intValue = 0;
        record.SetString(1, item["Type"]);
        record.SetString(2, item["Text1"]);
        record.SetString(3, item["Text2"]);
        record.SetString(4, item["Text3"]);
        record.SetString(5, item["Text4"]);
        record.SetString(6, item["Text5"]);
        record.SetString(7, item["Text6"]);

        if (FileHelper.TryParse(item["Int1"], out intValue))
          record.SetInt32(8, intValue);

        decimal fData = new decimal();
        if(FileHelper.TryParse(item["Decimal1"], out fData))
          record.SetDecimal(9, fData);

        // Column 10 always gets the import time rather than a value from the file.
        record.SetDateTime(10, DateTime.Now);

        DateTime dt = DateTime.MinValue;
        if (FileHelper.TryParse(item["DateTime1"], out dt))
          record.SetDateTime(11, dt);

        // dt is reused, but a failed parse here leaves column 12 unset whatever DateTime1 held.
        if (FileHelper.TryParse(item["DateTime2"], out dt))
          record.SetDateTime(12, dt);

        // KeepCurrentPosition leaves the cursor where it was after each insert.
        rsltSet.Insert(record, DbInsertOptions.KeepCurrentPosition);
      }
      catch
      {
        return false;
      }

      return true;
    }

    public bool FinishProcessing()
    {
      try
      {
        // Closing the connection ends processing. Any ProcessItem call after this fails and
        // returns false until InitData opens it again.
        if (connection.State == ConnectionState.Open)
          connection.Close();
        return true;
      }
      catch
      {
        return false;
      }
    }

    public void Dispose()
    {
      connection.Dispose();
      cmd.Dispose();
      rsltSet.Dispose();
    }

    #endregion


    public bool InitData()
    {
      // A later file opens again what FinishProcessing of the one before closed.
      if (connection.State != ConnectionState.Open)
      {
        connection.Open();
        rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);
        rsltSet.Read();
      }
      return true;
    }
  }
}
