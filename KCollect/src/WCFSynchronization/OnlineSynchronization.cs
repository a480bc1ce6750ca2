/*
 * Copies data both ways between a local SQL Server Compact database and a web service proxy whose
 * address is given in the constructor. Export reads every row the Headers and Items table adapters
 * return, replaces nulls with defaults and sends headers and then items, stopping at the first
 * transfer the service reports as failed. Import opens one connection and, for headers, then
 * items, then code books, seeks each incoming record by its Text1 value on a table index, updating
 * the row found or inserting a new one. Import keeps a map from service header Ids to local header
 * Ids so imported items can be relinked to local headers. Both directions raise ProgressChanged at
 * fixed percentages, and on any exception they log it, report it at progress 0 and rethrow it.
 */
using System;
using System.Linq;
using JalmeTro.MobileLibrary.FileProcessing;
using KCollect.Database.KCollectDataSetTableAdapters;
using KCollect.KCollectWCFService;
using KCollect.DataAccess;
using JalmeTro.MobileLibrary.Configuration;
using System.Data.SqlServerCe;
using JalmeTro.MobileForms.Managers;
using KCollect.Database;

namespace KCollect.WCFSynchronization
{
  /// <summary>
  /// Provádí online synchronizaci s webovým servisem dané aplikace
  /// </summary>
  public class OnlineSynchronization : ISynchronization
  {
    #region Konstantni promenne

    /// <summary>
    /// Objekt logovani
    /// </summary>
    private static log4net.ILog logger = Logging.GetLogger(typeof(OnlineSynchronization));

    #endregion Konstantni promenne

    #region Deklarace lokálních proměnných
    /// <summary>
    /// Service address copied onto the proxy's Url at the start of each export and import; only the
    /// constructor sets it.
    /// </summary>
    private string url;

    /// <summary>
    /// Promenna pres kterou pristupuji do metod repozitare.
    /// </summary>
    private IRepository repository;

    /// <summary>
    /// Promenna pres kterou hlasi synchronizace, zda ji vybehne dana akce nebo se zaznamenala chyba.
    /// </summary>
    private StatusReportEventHandler progressChanged;

    #endregion

    #region Konstruktor
    /// <summary>
    /// Konstruktor tridy online synchronizace.
    /// </summary>
    /// <param name="url">Adresa webove sluzby s ktere se ma synchronizovat.</param>
    public OnlineSynchronization(string url)
    {
      // The address is stored as given; nothing is checked here, so a bad or null URL only fails
      // when StartExport or StartImport calls the service.
      this.url = url;
    }
    #endregion

    #region Inplementace interface ISynchronization
    /// <summary>
    /// Postup synchronizace.
    /// </summary>
    public event StatusReportEventHandler ProgressChanged
    {
      // Subscribing and unsubscribing lock on this instance so that concurrent callers cannot lose
      // a handler while the delegate field is being combined.
      add
      {
        lock (this)
        {
          progressChanged += value;
        }
      }
      remove
      {
        lock (this)
        {
          progressChanged -= value;
        }
      }
    }

    /// <summary>
    /// Metoda pro export dat.
    /// </summary>
    public void StartExport()
    {
      // Any failure below, whether thrown by the proxy, the database or a rejected transfer, lands
      // in the catch block, which logs it, reports it and rethrows it to the caller.
      try
      {
        // The proxy is disposed when the export ends, whether it succeeds or throws.
        using (KCollectWCFService.KCollectWCFService connector = new KCollectWCFService.KCollectWCFService())
        {
          connector.Url = url;

            // The event field is invoked directly with no null check, so at least one handler must
            // be subscribed before calling StartExport or StartImport.
            progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs() 
              { Progress=0, Message="Exportuji hlavičky" });

            using (HeadersTableAdapter adapHeaders = new HeadersTableAdapter())
            {
              // The adapter's connection string is replaced with the configured one before GetData
              // opens the connection.
              adapHeaders.Connection.ConnectionString = Configuration.GetConnectionString();

              // Null columns are sent as fixed defaults rather than nulls: a row whose DateTime1
              // is null and Int1 is null is sent with 1900-01-01 and 0, and null text columns
              // become empty strings. Id and Type are copied without a null check.
              var dataHeaders = from a in adapHeaders.GetData()
                                select new Header()
                                {
                                  DateCreated = a.IsDateCreatedNull() ? new DateTime(1900, 1, 1) : a.DateCreated,
                                  DateTime1 = a.IsDateTime1Null() ? new DateTime(1900, 1, 1) : a.DateTime1,
                                  DateTime2 = a.IsDateTime2Null() ? new DateTime(1900, 1, 1) : a.DateTime2,
                                  Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1,
                                  Id = a.Id,
                                  Int1 = a.IsInt1Null() ? 0 : a.Int1,
                                  Text1 = a.IsText1Null() ? string.Empty : a.Text1,
                                  Text2 = a.IsText2Null() ? string.Empty : a.Text2,
                                  Text3 = a.IsText3Null() ? string.Empty : a.Text3,
                                  Text4 = a.IsText4Null() ? string.Empty : a.Text4,
                                  Text5 = a.IsText5Null() ? string.Empty : a.Text5,
                                  Text6 = a.IsText6Null() ? string.Empty : a.Text6,
                                  Type = a.Type,
                                  UserId = a.IsUserIdNull() ? 0 : a.UserId
                                };

              // ToArray runs the query and materialises every header in memory, and they all go to
              // the service in one call; an unsuccessful result becomes an exception carrying the
              // service's message.
              TransferResult transfer = connector.SendHeaders(dataHeaders.ToArray());
              if (!transfer.IsSuccessful) { throw new Exception(transfer.Message); }
            }

            // Items are sent only after the headers were accepted, so a rejected header batch
            // means no items are sent at all.
            progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs() 
              { Progress=50, Message="Exportuji položky" });

            using (ItemsTableAdapter adapItems = new ItemsTableAdapter())
            {
              adapItems.Connection.ConnectionString = Configuration.GetConnectionString();

              var dataItems = from a in adapItems.GetData()
                              select new Item()
                              {
                                Id = a.Id,
                                IdHeader = a.IsHeaderIdNull() ? 0 : a.HeaderId,
                                IdQuestion = a.QuestionId,
                                IdUser = a.IsUserIdNull() ? 0 : a.UserId,
                                Int1 = a.IsInt1Null() ? 0 : a.Int1,
                                Int2 = a.IsInt2Null() ? 0 : a.Int2,
                                Text1 = a.IsText1Null() ? string.Empty : a.Text1,
                                Text2 = a.IsText2Null() ? string.Empty : a.Text2,
                                Text3 = a.IsText3Null() ? string.Empty : a.Text3,
                                Text4 = a.IsText4Null() ? string.Empty : a.Text4,
                                Text5 = a.IsText5Null() ? string.Empty : a.Text5,
                                Text6 = a.IsText6Null() ? string.Empty : a.Text6,
                                Type = a.Type,
                                Decimal1 = a.IsDecimal1Null() ? 0 : a.Decimal1,
                                Decimal2 = a.IsDecimal2Null() ? 0 : a.Decimal2,
                                DateTime1 = a.IsDateTime1Null() ? new DateTime(1900, 1, 1) : a.DateTime1,
                                DateTime2 = a.IsDateTime2Null() ? new DateTime(1900, 1, 1) : a.DateTime2,
                                DateCreated = a.IsDateCreatedNull() ? new DateTime(1900, 1, 1) : a.DateCreated
                              };
              // Items go in one call just like the headers; a failure here happens after the
              // headers were already accepted by the service.
              TransferResult transfer = connector.SendItems(dataItems.ToArray());
              if (!transfer.IsSuccessful) { throw new Exception(transfer.Message); }

              // Progress 100 is reported only once both transfers have succeeded.
              progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs()
              {
                Progress = 100,
                Message = "Export úspěšně dokončen!"
              });
            }
          }
      }
      catch (Exception exc)
      {
        // GetBaseException picks the innermost exception, so the log shows the root cause rather
        // than a wrapping exception's message.
        logger.Error(string.Format("Chyba exportu:{0}", exc.GetBaseException().Message));
        // Progress drops back to 0 so listeners see the failure message instead of the last
        // percentage reached.
        progressChanged(this, new ReportEventArgs() { Progress = 0, Message = string.Format("Chyba exportu:{0}", exc.GetBaseException().Message) });
        throw exc;
      }
    }

    /// <summary>
    /// Metoda pro import dat.
    /// </summary>
    public void StartImport()
    {
      // Import is not wrapped in a transaction: rows already written before an exception stay in
      // the local tables.
      try
      {
        using (KCollectWCFService.KCollectWCFService connector = new KCollectWCFService.KCollectWCFService())
        {
          connector.Url = url;

            progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs() { Progress=0, Message="Importuji hlavičky" });

            // One open connection serves all three TableDirect result sets, which are opened and
            // disposed one after another.
            using (SqlCeConnection conn = new SqlCeConnection(Configuration.GetConnectionString()))
            {
                conn.Open();

                // the local Id of the row each header the service sent was written to, by its service Id
                var headerIds = new System.Collections.Generic.Dictionary<int, int>();
                using SqlCeCommand headers = new SqlCeCommand("Headers", conn);
                // Seek works only against an index, so the command opens the table on the Text1
                // index, and that column is the key that decides between update and insert.
                headers.CommandType = System.Data.CommandType.TableDirect; //TableDirect otevře celou tabulku vcetne indexu
                headers.IndexName = "IX_Header_Text1"; //název indexu, přes který se bude tabulka otevírat
                // Updatable lets the helpers insert and update through the result set; Scrollable
                // lets Seek jump the cursor to any row.
                using (var rsltSet = headers.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    // An initial Read positions the cursor before the first Seek; each Seek below
                    // repositions it anyway.
                    rsltSet.Read();

                    foreach (var header in connector.GetHeaders())
                    {
                        // If a local header already has the same Text1, the first such row is
                        // updated; otherwise a new row is added. Two incoming headers with the
                        // same Text1 therefore end up in one row, the later one overwriting the
                        // earlier.
                        if (rsltSet.Seek(DbSeekOptions.FirstEqual, header.Text1))
                        {
                            UpdateHeader(rsltSet, header);
                        }
                        else
                        {
                            InsertHeader(rsltSet, header);
                        }
                        // Both helpers leave the cursor on the written row, so ordinal 0 here is
                        // read as that row's local Id and stored under the service Id; a repeated
                        // service Id keeps the last value.
                        headerIds[header.Id] = rsltSet.GetInt32(0);
                    }
                }

                // Headers must be imported before items, because the item loop depends on the
                // header Id map filled above.
                progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs() { Progress=33, Message="Importuji položky" });

                using SqlCeCommand items = new SqlCeCommand("Items", conn);
                items.CommandType = System.Data.CommandType.TableDirect; //TableDirect otevře celou tabulku vcetne indexu
                items.IndexName = "IX_Item_Text1"; //název indexu, přes který se bude tabulka otevírat
                using (var rsltSet = items.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    rsltSet.Read();

                    // Items are matched on their own Text1 index in the same way as headers, so an
                    // existing item row is overwritten rather than duplicated.
                    foreach (var item in connector.GetItems())
                    {
                        int localHeaderId;
                        // The service's header Id is replaced with the local one: an item pointing
                        // to header 7, whose row was written with local Id 42, is stored with 42.
                        // Without a match the service value is kept unchanged.
                        if (headerIds.TryGetValue(item.IdHeader, out localHeaderId)) { item.IdHeader = localHeaderId; }
                        // The Seek must come after the remap, because the update and insert
                        // helpers write item.IdHeader as it is at this point.
                        if (rsltSet.Seek(DbSeekOptions.FirstEqual, item.Text1))
                        {
                            UpdateItem(rsltSet, item);
                        }
                        else
                        {
                            InsertItem(rsltSet, item);
                        }
                    }
                }

                // Code books do not depend on headers or items; they simply come last in the
                // sequence.
                progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs() { Progress=66, Message="Importuji číselníky" });

                using SqlCeCommand codeBooks = new SqlCeCommand("CodeBooks", conn);
                codeBooks.CommandType = System.Data.CommandType.TableDirect; //TableDirect otevře celou tabulku vcetne indexu
                codeBooks.IndexName = "IX_Codebook_Text1";//název indexu, přes který se bude tabulka otevírat
                using (var rsltSet = codeBooks.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
                {
                    rsltSet.Read();

                    // Each code book is upserted by its Text1 value, using the same seek, update
                    // and insert pattern as headers and items.
                    foreach (var codeBook in connector.GetCodeBookItems())
                    {
                        if (rsltSet.Seek(DbSeekOptions.FirstEqual, codeBook.Text1))
                        {
                            UpdateCodeBook(rsltSet, codeBook);
                        }
                        else
                        {
                            InsertCodeBook(rsltSet, codeBook);
                        }

                    }
                }

                // Reached only when all three tables were processed without an exception.
                progressChanged(this, new JalmeTro.MobileLibrary.FileProcessing.ReportEventArgs()
                {
                    Progress = 100,
                    Message = "Import úspěšně dokončen!"
                });
            }
          }

      }
      catch (Exception exc)
      {
        // Same failure path as export: log the innermost message, report it at progress 0,
        // rethrow.
        logger.Error(string.Format("Chyba importu:{0}", exc.GetBaseException().Message));
        progressChanged(this, new ReportEventArgs() { Progress = 0, Message = string.Format("Chyba importu:{0}", exc.GetBaseException().Message) });
        throw exc;
      }
    }
    #endregion

    #region Jiné metody

    #region Metody pro Header
    /// <summary>
    /// Builds a new header row from the service record, setting fields by column ordinal, so the
    /// ordinals must match the Headers table's column order; ordinal 0 is never set here, and the
    /// caller later reads it as the row's local Id.
    /// </summary>
    private void InsertHeader(SqlCeResultSet rsltSet, KCollectWCFService.Header header)
    {
      SqlCeUpdatableRecord rec = rsltSet.CreateRecord();

      // Null or empty types are stored as "kcollect", so the stored column is never left empty.
      if (String.IsNullOrEmpty(header.Type))
      {
        rec.SetString(1, "kcollect");
      }
      else
      {
        rec.SetString(1, header.Type);
      }

      rec.SetString(2, header.Text1 ?? string.Empty);
      rec.SetString(3, header.Text2 ?? string.Empty);
      rec.SetString(4, header.Text3 ?? string.Empty);
      rec.SetString(5, header.Text4 ?? string.Empty);
      rec.SetString(6, header.Text5 ?? string.Empty);
      rec.SetString(7, header.Text6 ?? string.Empty);
      rec.SetInt32(8, header.Int1 );
      rec.SetDecimal(9, header.Decimal1 );
      // header.DateCreated is not read; ordinal 10 gets the device's current time on every insert
      // and update.
      rec.SetDateTime(10, DateTime.Now);
      // The proxy's date fields are nullable; a missing date is stored as 1900-01-01, the same
      // default export sends for nulls.
      if (header.DateTime1 != null)
        rec.SetDateTime(11, (DateTime)header.DateTime1);
      else
        rec.SetDateTime(11, new DateTime(1900, 1, 1));
      if (header.DateTime2 != null)
        rec.SetDateTime(12, (DateTime)header.DateTime2);
      else
        rec.SetDateTime(12, new DateTime(1900, 1, 1));
      // Null texts become empty strings, while integer and decimal values are written as they
      // arrive.
      rec.SetInt32(13, header.UserId );

      // The cursor moves onto the new row, so the caller reads its local Id; the next Seek
      // repositions it anyway.
      rsltSet.Insert(rec, DbInsertOptions.PositionOnInsertedRow);

    }

    /// <summary>
    /// Overwrites the header row the caller's Seek found, setting every column by ordinal just as
    /// InsertHeader does.
    /// </summary>
    private void UpdateHeader(SqlCeResultSet rsltSet, KCollectWCFService.Header header)
    {
      // Seek only positions the cursor; Read moves onto the found row so the setters and the
      // caller's GetInt32(0) act on it.
      rsltSet.Read();

      if (String.IsNullOrEmpty(header.Type))
      {
        rsltSet.SetString(1, "kcollect");
      }
      else
      {
        rsltSet.SetString(1, header.Type);
      }

      rsltSet.SetString(2, header.Text1 ?? string.Empty);
      rsltSet.SetString(3, header.Text2 ?? string.Empty);
      rsltSet.SetString(4, header.Text3 ?? string.Empty);
      rsltSet.SetString(5, header.Text4 ?? string.Empty);
      rsltSet.SetString(6, header.Text5 ?? string.Empty);
      rsltSet.SetString(7, header.Text6 ?? string.Empty);
      rsltSet.SetInt32(8, header.Int1 );
      rsltSet.SetDecimal(9, header.Decimal1 );
      // The ordinal 10 timestamp is refreshed on every update, so repeated imports keep moving it
      // forward.
      rsltSet.SetDateTime(10, DateTime.Now);
      if (header.DateTime1 != null)
        rsltSet.SetDateTime(11, (DateTime)header.DateTime1);
      else
        rsltSet.SetDateTime(11, new DateTime(1900, 1, 1));
      if (header.DateTime2 != null)
        rsltSet.SetDateTime(12, (DateTime)header.DateTime2);
      else
        rsltSet.SetDateTime(12, new DateTime(1900, 1, 1));
      rsltSet.SetInt32(13, header.UserId );

      // Nothing set above is written to the table until Update is called.
      rsltSet.Update();

    }
    #endregion

    #region Metody pro Items
    /// <summary>
    /// Builds a new item row; its column layout differs from headers, with the question Id at
    /// ordinal 1, type at 2, and the user and header Ids at 16 and 17.
    /// </summary>
    private void InsertItem(SqlCeResultSet rsltSet, KCollectWCFService.Item item)
    {
      SqlCeUpdatableRecord rec = rsltSet.CreateRecord();

      // A null question Id is stored as an empty string.
      rec.SetString(1, item.IdQuestion ?? string.Empty );

      if (String.IsNullOrEmpty(item.Type))
      {
        rec.SetString(2, "kcollect");
      }
      else
      {
        rec.SetString(2, item.Type );
      }

      rec.SetString(3, item.Text1 ?? string.Empty);
      rec.SetString(4, item.Text2 ?? string.Empty);
      rec.SetString(5, item.Text3 ?? string.Empty);
      rec.SetString(6, item.Text4 ?? string.Empty);
      rec.SetString(7, item.Text5 ?? string.Empty);
      rec.SetString(8, item.Text6 ?? string.Empty);
      rec.SetInt32(9, item.Int1 );
      rec.SetInt32(10, item.Int2 );
      rec.SetDecimal(11, item.Decimal1 );
      rec.SetDecimal(12, item.Decimal2 );
      rec.SetDateTime(13, DateTime.Now);
      if (item.DateTime1 != null)
        rec.SetDateTime(14, (DateTime)item.DateTime1);
      else
        rec.SetDateTime(14, new DateTime(1900, 1, 1));
      if (item.DateTime2 != null)
        rec.SetDateTime(15, (DateTime)item.DateTime2);
      else
        rec.SetDateTime(15, new DateTime(1900, 1, 1));
      rec.SetInt32(16, item.IdUser );
      // IdHeader has already been remapped by the caller to a local header Id when a match was
      // found.
      rec.SetInt32(17, item.IdHeader );

      // The cursor stays where it was, because item Ids are not needed after insert; the next Seek
      // moves it anyway.
      rsltSet.Insert(rec, DbInsertOptions.KeepCurrentPosition);
    }

    /// <summary>
    /// Overwrites the item row found by the caller's Seek, using the same ordinals as InsertItem.
    /// </summary>
    private void UpdateItem(SqlCeResultSet rsltSet, KCollectWCFService.Item item)
    {
      // Moves from the Seek position onto the found row before any field is set.
      rsltSet.Read();

      rsltSet.SetString(1, item.IdQuestion ?? string.Empty);


      if (String.IsNullOrEmpty(item.Type))
      {
        rsltSet.SetString(2, "kcollect");
      }
      else
      {
        rsltSet.SetString(2, item.Type);
      }

      rsltSet.SetString(3, item.Text1 ?? string.Empty);
      rsltSet.SetString(4, item.Text2 ?? string.Empty);
      rsltSet.SetString(5, item.Text3 ?? string.Empty);
      rsltSet.SetString(6, item.Text4 ?? string.Empty);
      rsltSet.SetString(7, item.Text5 ?? string.Empty);
      rsltSet.SetString(8, item.Text6 ?? string.Empty);
      rsltSet.SetInt32(9, item.Int1 );
      rsltSet.SetInt32(10, item.Int2 );
      rsltSet.SetDecimal(11, item.Decimal1 );
      rsltSet.SetDecimal(12, item.Decimal2 );
      rsltSet.SetDateTime(13, DateTime.Now);
      if (item.DateTime1 != null)
        rsltSet.SetDateTime(14, (DateTime)item.DateTime1);
      else
        rsltSet.SetDateTime(14, new DateTime(1900, 1, 1));
      if (item.DateTime2 != null)
        rsltSet.SetDateTime(15, (DateTime)item.DateTime2);
      else
        rsltSet.SetDateTime(15, new DateTime(1900, 1, 1));
      rsltSet.SetInt32(16, item.IdUser );
      // The header link is overwritten too, so an existing item can be moved to another local
      // header by a later import.
      rsltSet.SetInt32(17, item.IdHeader );

      // Writes the changed row back to the table.
      rsltSet.Update();
    }
    #endregion

    #region Metody pro Codebook
    /// <summary>
    /// Builds a new code book row; unlike headers and items it has no import timestamp column, and
    /// it has four integer columns at ordinals 6 to 9.
    /// </summary>
    private void InsertCodeBook(SqlCeResultSet rsltSet, KCollectWCFService.CodeBook codeBook)
    {
      SqlCeUpdatableRecord rec = rsltSet.CreateRecord();

      if (String.IsNullOrEmpty(codeBook.Type))
      {
        rec.SetString(1, "kcollect");
      }
      else
      {
        rec.SetString(1, codeBook.Type);
      }

      rec.SetString(2, codeBook.Text1 ?? string.Empty);
      rec.SetString(3, codeBook.Text2 ?? string.Empty);
      rec.SetString(4, codeBook.Text3 ?? string.Empty);
      rec.SetString(5, codeBook.Text4 ?? string.Empty);
      rec.SetInt32(6, codeBook.Int1 );
      rec.SetInt32(7, codeBook.Int2 );
      rec.SetInt32(8, codeBook.Int3 );
      rec.SetInt32(9, codeBook.Int4 );
      rec.SetDecimal(10, codeBook.Decimal1 );
      rec.SetDecimal(11, codeBook.Decimal2 );
      // A missing date becomes the current time here, not 1900-01-01 as for headers and items.
      if (codeBook.DateTime1 != null)
        rec.SetDateTime(12, (DateTime)codeBook.DateTime1);
      else
        rec.SetDateTime(12, DateTime.Now);
      if (codeBook.DateTime2 != null)
        rec.SetDateTime(13, (DateTime)codeBook.DateTime2);
      else
        rec.SetDateTime(13, DateTime.Now);

      rsltSet.Insert(rec, DbInsertOptions.KeepCurrentPosition);
    }

    /// <summary>
    /// Overwrites the code book row found by the caller's Seek, using the same ordinals and
    /// defaults as InsertCodeBook.
    /// </summary>
    private void UpdateCodeBook(SqlCeResultSet rsltSet, KCollectWCFService.CodeBook codeBook)
    {
      // Moves from the Seek position onto the found row before any field is set.
      rsltSet.Read();

      if (String.IsNullOrEmpty(codeBook.Type))
      {
        rsltSet.SetString(1, "kcollect");
      }
      else
      {
        rsltSet.SetString(1, codeBook.Type);
      }

      rsltSet.SetString(2, codeBook.Text1 ?? string.Empty);
      rsltSet.SetString(3, codeBook.Text2 ?? string.Empty);
      rsltSet.SetString(4, codeBook.Text3 ?? string.Empty);
      rsltSet.SetString(5, codeBook.Text4 ?? string.Empty);
      rsltSet.SetInt32(6, codeBook.Int1 );
      rsltSet.SetInt32(7, codeBook.Int2 );
      rsltSet.SetInt32(8, codeBook.Int3 );
      rsltSet.SetInt32(9, codeBook.Int4 );
      rsltSet.SetDecimal(10, codeBook.Decimal1 );
      rsltSet.SetDecimal(11, codeBook.Decimal2 );
      // A missing date again becomes the current time, so an existing stored date is replaced
      // whenever the service sends none.
      if (codeBook.DateTime1 != null)
        rsltSet.SetDateTime(12, (DateTime)codeBook.DateTime1);
      else
        rsltSet.SetDateTime(12, DateTime.Now);
      if (codeBook.DateTime2 != null)
        rsltSet.SetDateTime(13, (DateTime)codeBook.DateTime2);
      else
        rsltSet.SetDateTime(13, DateTime.Now);

      // Writes the changed row back to the table.
      rsltSet.Update();

    }
    #endregion

    #endregion Jiné metody
  }
}
