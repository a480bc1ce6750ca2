/*
 * Keeps named registries of importers, exporters and import/export processors that move data
 * between files and the local SQL Server Compact database, and extends those registries from
 * assemblies listed in configuration. FileProcessingManager first puts the built-in entries into
 * four string-keyed dictionaries. LoadFunctionsFromAssemblies then reflects over each listed
 * assembly, creates instances of types that implement the extension interfaces, and adds their
 * entries, keeping the first entry for any key. The two codebook importers hold an updatable
 * table-direct cursor on CodeBooks and write one row per ProcessItem call. The exporters walk
 * Headers or Items by absolute row position and return each row as string pairs. Importers and
 * exporters alike are used as InitData, then per-item calls, then FinishProcessing, which closes
 * the connection so that InitData can open it again.
 */
using KCollect.Library.Helper;
using JalmeTro.MobileLibrary.FileProcessing;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileForms.Managers;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

namespace KCollect.Files
{
    /// <summary>
    /// The four dictionaries are created once and handed out by reference, so callers read and can
    /// change the same instances this class fills. FileProcessingCustomTypes gathers
    /// attribute-marked types found while assemblies are scanned.
    /// </summary>
    public class FileProcessingManager : IFileProcessingManager, IFileProcessingTypeManager
    {


        /// <summary>
        /// Keyed by the name a caller looks an exporter up by. Built-in keys are added before any
        /// extension, so an extension cannot replace them.
        /// </summary>
        private Dictionary<string, IFileExporter> exportersDictionary;
        /// <summary>
        /// Slovník spravující vytváření exportů
        /// </summary>
        public Dictionary<string, IFileExporter> ExportersDictionary
        {
            get
            {
                return exportersDictionary;
            }
        }

        /// <summary>
        /// Same first-key-wins rule as the exporters. The importer instances stored here already
        /// hold open database connections from their constructors.
        /// </summary>
        private Dictionary<string, IFileImporter> importersDictionary;
        /// <summary>
        /// Slovník spravující importy
        /// </summary>
        public Dictionary<string, IFileImporter> ImportersDictionary
        {
            get
            {
                return importersDictionary;
            }
        }

        /// <summary>
        /// Slovník procesorů exportu definovaných přímo v aplikaci
        /// </summary>
        private Dictionary<string, IExportProcessor> exportProcessorsDictionary;
        /// <summary>
        /// Slovník procesorů exportu
        /// </summary>
        public Dictionary<string, IExportProcessor> ExportProcessorsDictionary
        {
            get
            {
                return exportProcessorsDictionary;
            }
        }

        /// <summary>
        /// Slovník procesorů importu definovaných přímo v aplikaci
        /// </summary>
        private Dictionary<string, IImportProcessor> importProcessorsDictionary;
        /// <summary>
        /// Slovník procesorů importu
        /// </summary>
        public Dictionary<string, IImportProcessor> ImportProcessorsDictionary
        {
            get
            {
                return importProcessorsDictionary;
            }
        }

        /// <summary>
        /// Only LoadFunctionsFromAssemblies appends to this list. The private setter keeps outside
        /// code from swapping the list itself, but the list contents can still be changed.
        /// </summary>
        public List<Type> FileProcessingCustomTypes
        {
            get;
            private set;
        }

        /// <summary>
        /// One static logger for all instances. It records assembly load failures, extension
        /// construction failures and rejected duplicate keys.
        /// </summary>
        private static ILog logger = Logging.GetLogger(typeof(FileProcessingManager));

        /// <summary>
        /// Inicializace
        /// </summary>
        public FileProcessingManager()
        {
            // All collections must exist before FillDictionaries runs, because it adds into them
            // directly. The custom-type list has to be non-null before the assembly scan appends
            // to it.
            exportersDictionary = new Dictionary<string, IFileExporter>();
            importersDictionary = new Dictionary<string, IFileImporter>();
            exportProcessorsDictionary = new Dictionary<string, IExportProcessor>();
            importProcessorsDictionary = new Dictionary<string, IImportProcessor>();
            FileProcessingCustomTypes = new List<Type>();

            // Runs during construction. Building a manager therefore creates the built-in
            // importers, each of which opens its own connection, and loads every configured
            // assembly.
            FillDictionaries();
        }

        /// <summary>
        /// Inicializace slovníků
        /// </summary>
        private void FillDictionaries()
        {
            // Built-in importers take their keys first, so an extension offering for example
            // "Položky" is logged and dropped. Creating CodeBookImporter and
            // ReplaceCodeBookImporter here opens their connections at once.
            importersDictionary.Add("Číselníky", new CodeBookImporter());
            importersDictionary.Add("ČíselníkyReplace", new ReplaceCodeBookImporter());
            importersDictionary.Add("Hlavičky", new HeadersImporter());
            importersDictionary.Add("Položky", new ItemImporter());

            // "Hlavičky" and "Položky" appear in both the importer and the exporter dictionary.
            // These are separate dictionaries, so the shared names do not collide.
            exportersDictionary.Add("HeaderItemsExporter", new HeaderItemsExporter());
            exportersDictionary.Add("Hlavičky", new HeadersExporter());
            exportersDictionary.Add("Položky", new ItemsExporter());
            
            // The empty-string key holds the default processor for each direction. It is added
            // before extensions, so a plug-in that offers the empty key too is logged and ignored.
            importProcessorsDictionary.Add(String.Empty, new DefaultImportProcessor());
            exportProcessorsDictionary.Add(String.Empty, new DefaultExportProcessor());

            // The setting is split on commas without trimming, so "A.dll, B.dll" passes " B.dll"
            // with its leading space. Every piece, empty ones included, is loaded inside its own
            // try below.
            List<string> assemblyNames = Configuration.AppSettings["advancedAssemblies"].Split(',').ToList();

            LoadFunctionsFromAssemblies(assemblyNames);
        }

        /// <summary>
        /// Public, so more assemblies can be scanned later into the same dictionaries and list.
        /// Keys that are already registered keep precedence over anything found then.
        /// </summary>
        public void LoadFunctionsFromAssemblies(List<string> assemblyNames)
        {
            foreach (string strAssembly in assemblyNames)
            {
                // Each assembly has its own try. A failure in LoadFrom or GetTypes logs one error,
                // skips that whole assembly, and lets the loop go on with the next name.
                try
                {
                    Assembly assembly = Assembly.LoadFrom(Configuration.GetAbsolutePathFromRelative(strAssembly));

                    Type[] types = assembly.GetTypes();

                    foreach (Type type in types)
                    {
                        // GetInterfaces lists every interface the type implements, inherited ones
                        // included, so subclasses of an extension class are picked up as well.
                        // Interfaces and types without a public parameterless constructor are
                        // skipped silently.
                        if (type.GetInterfaces().Contains(typeof(IFileProcessingExtension)))
                        {
                            var defaultConstructor = type.GetConstructor(Type.EmptyTypes);
                            if (defaultConstructor != null)
                            {
                                // This catch receives a throwing constructor, an abstract type, or
                                // a null dictionary returned by the extension. Entries added
                                // before the failure stay registered.
                                try
                                {
                                    var fileProcessingExtension = defaultConstructor.Invoke(null) as IFileProcessingExtension;

                                    // importy
                                    var fileImporters = fileProcessingExtension.GetFileImportersDictionary();
                                    foreach (KeyValuePair<string, IFileImporter> item in fileImporters)
                                    {
                                        // First key wins: whoever registered the key earlier, a
                                        // built-in or an earlier assembly, keeps it. The newcomer
                                        // is logged with its assembly name and the key.
                                        if (!importersDictionary.ContainsKey(item.Key))
                                            importersDictionary.Add(item.Key, item.Value);
                                        else
                                            logger.Error(String.Format("Klíč definice importu již existuje: {0} : {1}", strAssembly, item.Key));
                                    }

                                    // exporty     
                                    var fileExporters = fileProcessingExtension.GetFileExportersDictionary();
                                    foreach (KeyValuePair<string, IFileExporter> item in fileExporters)
                                    {
                                        // Same rule for exporters: an existing key is never
                                        // overwritten, and the rejected entry only reaches the
                                        // log.
                                        if (!exportersDictionary.ContainsKey(item.Key))
                                            exportersDictionary.Add(item.Key, item.Value);
                                        else
                                            logger.Error(String.Format("Klíč definice exportu již existuje: {0} : {1}", strAssembly, item.Key));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("Nepodařilo se inicializovat importovaný typ.", ex);
                                }
                            }
                        }

                        // processory
                        if (type.GetInterfaces().Contains(typeof(IProcessorExtension)))
                        {
                            // Checked independently of the block above. A type that implements
                            // both interfaces is therefore constructed twice, and each instance
                            // supplies only its own kind of entries.
                            var defaultConstructor = type.GetConstructor(Type.EmptyTypes);
                            if (defaultConstructor != null)
                            {
                                try
                                {
                                    var fileProcessingExtension = defaultConstructor.Invoke(null) as IProcessorExtension;

                                    // Import and export processor keys are checked against
                                    // separate dictionaries, so one key may name both an import
                                    // and an export processor.
                                    var importProcessor = fileProcessingExtension.GetImportProcessorDictionary();
                                    foreach (KeyValuePair<string, IImportProcessor> item in importProcessor)
                                    {
                                        if (!importProcessorsDictionary.ContainsKey(item.Key))
                                            importProcessorsDictionary.Add(item.Key, item.Value);
                                        else
                                            logger.Error(String.Format("Klíč procesoru importu již existuje: {0} : {1}", strAssembly, item.Key));
                                    }

                                    var exportProcessor = fileProcessingExtension.GetExportProcessorDictionary();
                                    foreach (KeyValuePair<string, IExportProcessor> item in exportProcessor)
                                    {
                                        if (!exportProcessorsDictionary.ContainsKey(item.Key))
                                            exportProcessorsDictionary.Add(item.Key, item.Value);
                                        else
                                            logger.Error(String.Format("Klíč procesoru exportu již existuje: {0} : {1}", strAssembly, item.Key));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("Nepodařilo se inicializovat importovaný typ.", ex);
                                }
                            }
                        }

                        // Marked types are collected whatever interfaces they implement, and the
                        // attribute may come from a base class because inherit is true. The list
                        // does not check for duplicates, so an assembly named twice adds its types
                        // twice.
                        if (type.GetCustomAttributes(true).OfType<KCollectFileProcessingCustomTypeAttribute>().Count() > 0)
                        {
                            FileProcessingCustomTypes.Add(type);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only failures of the whole assembly land here. Failures in constructing a
                    // single type are caught and logged inside the loop.
                    logger.Error("Nepodařilo se načíst assembly.", ex);
                }
            }
        }
    }

    /// <summary>
    /// Import číselníků - existující záznam se stejným Text1 je přepsán, jinak je vložen nový
    /// </summary>
    class ReplaceCodeBookImporter : IFileImporter, IDisposable
    {
        /// <summary>
        /// Connection, command and cursor live as long as the importer does. The cursor runs over
        /// the IX_Codebook_Text1 index, so Seek can look rows up by Text1.
        /// </summary>
        private SqlCeConnection connection;
        private SqlCeCommand cmd;
        private SqlCeResultSet rsltSet;

        /// <summary>
        /// Inicializace
        /// </summary>
        public ReplaceCodeBookImporter()
        {
            // The connection opens during construction, that is, as soon as FileProcessingManager
            // is built, and it stays open until FinishProcessing.
            connection = new SqlCeConnection(Configuration.GetConnectionString());
            connection.Open();

            cmd = new SqlCeCommand("CodeBooks", connection);
            cmd.CommandType = CommandType.TableDirect;

            // Seek on a TableDirect command needs an index name. Without this line, ProcessItem
            // could not look rows up by Text1.
            cmd.IndexName = "IX_Codebook_Text1";

            // Updatable lets the same cursor that Seek moves both update found rows and insert new
            // ones.
            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            rsltSet.Read();
        }

        /// <summary>
        /// Returns true after one update or one insert, and false if anything throws. An item
        /// without a Text1 key also returns false, because Text1 is read for Seek before any check.
        /// Processing can go on with the next item either way.
        /// </summary>
        public bool ProcessItem(Dictionary<string, string> item)
        {

            try
            {
                SqlCeUpdatableRecord record = null;

                // FirstEqual finds the first row whose Text1 equals the value, so when several
                // rows share a Text1 only that first row is updated. Read is then needed to make
                // the found row current before the Set calls.
                if (rsltSet.Seek(DbSeekOptions.FirstEqual, item["Text1"]))
                {
                    rsltSet.Read();

                    // type pokud je jiný musíme z defaultu přepsat, jinak by se záznam v importu nedostal
                    if (!item.ContainsKey("Type") || String.IsNullOrEmpty(item["Type"]))
                    { rsltSet.SetString(1, "kcollect"); } else { rsltSet.SetString(1, item["Type"]); }

                    // pokud se jedná o update, ale hodnoty v datech nejsou tak je nechceme přepisovat
                    if (item.ContainsKey("Text1"))
                    { rsltSet.SetString(2, item["Text1"]); }
                    // The code maps ordinals as follows: 1 is Type, 2–5 are Text1–4, 6–9 are
                    // Int1–4, 10–11 are Decimal1–2, and 12–13 are DateTime1–2. Ordinal 0 is never
                    // written here.
                    if (item.ContainsKey("Text2"))
                    { rsltSet.SetString(3, item["Text2"]); }
                    if (item.ContainsKey("Text3"))
                    { rsltSet.SetString(4, item["Text3"]); }
                    if (item.ContainsKey("Text4"))
                    { rsltSet.SetString(5, item["Text4"]); }
                    Int32 intValue = 0;
                    // A number is written only when its key is present and FileHelper.TryParse
                    // reports success. For example, Int1 = "abc" leaves the stored Int1 as it was
                    // instead of failing the item.
                    if (item.ContainsKey("Int1") && FileHelper.TryParse(item["Int1"], out intValue))
                    { rsltSet.SetInt32(6, intValue); }
                    if (item.ContainsKey("Int2") && FileHelper.TryParse(item["Int2"], out intValue))
                    { rsltSet.SetInt32(7, intValue); }
                    if (item.ContainsKey("Int3") && FileHelper.TryParse(item["Int3"], out intValue))
                    { rsltSet.SetInt32(8, intValue); }
                    if (item.ContainsKey("Int4") && FileHelper.TryParse(item["Int4"], out intValue))
                    { rsltSet.SetInt32(9, intValue); }
                    decimal decimalValue = new decimal();
                    if (item.ContainsKey("Decimal1") && FileHelper.TryParse(item["Decimal1"], out decimalValue))
                    { rsltSet.SetDecimal(10, decimalValue); }
                    if (item.ContainsKey("Decimal2") && FileHelper.TryParse(item["Decimal2"], out decimalValue))
                    { rsltSet.SetDecimal(11, decimalValue); }
                    DateTime dateTimeValue = new DateTime(1900, 1, 1);
                    if (item.ContainsKey("DateTime1") && FileHelper.TryParse(item["DateTime1"], out dateTimeValue))
                    { rsltSet.SetDateTime(12, dateTimeValue); }
                    dateTimeValue = new DateTime(1900, 1, 1);
                    if (item.ContainsKey("DateTime2") && FileHelper.TryParse(item["DateTime2"], out dateTimeValue))
                    { rsltSet.SetDateTime(13, dateTimeValue); }

                    // Writes the changed columns of the current row back. Columns not set above
                    // keep their stored values.
                    rsltSet.Update();
                    return true;
                }
                else
                {
                    // No row has this Text1, so a new record is built from the same fields with
                    // the same ordinals. Columns whose keys are missing or fail to parse are left
                    // unset.
                    record = rsltSet.CreateRecord();

                    if (!item.ContainsKey("Type") || String.IsNullOrEmpty(item["Type"]))
                    { record.SetString(1, "kcollect"); } else { record.SetString(1, item["Type"]); }

                    if (item.ContainsKey("Text1"))
                    { record.SetString(2, item["Text1"]); }
                    if (item.ContainsKey("Text2"))
                    { record.SetString(3, item["Text2"]); }
                    if (item.ContainsKey("Text3"))
                    { record.SetString(4, item["Text3"]); }
                    if (item.ContainsKey("Text4"))
                    { record.SetString(5, item["Text4"]); }
                    Int32 intValue = 0;
                    if (item.ContainsKey("Int1") && FileHelper.TryParse(item["Int1"], out intValue))
                    { record.SetInt32(6, intValue); }
                    intValue = 0;
                    if (item.ContainsKey("Int2") && FileHelper.TryParse(item["Int2"], out intValue))
                    { record.SetInt32(7, intValue); }
                    intValue = 0;
                    if (item.ContainsKey("Int3") && FileHelper.TryParse(item["Int3"], out intValue))
                    { record.SetInt32(8, intValue); }
                    intValue = 0;
                    if (item.ContainsKey("Int4") && FileHelper.TryParse(item["Int4"], out intValue))
                    { record.SetInt32(9, intValue); }
                    decimal decimalValue = new decimal();
                    if (item.ContainsKey("Decimal1") && FileHelper.TryParse(item["Decimal1"], out decimalValue))
                    { record.SetDecimal(10, decimalValue); }
                    decimalValue = new decimal();
                    if (item.ContainsKey("Decimal2") && FileHelper.TryParse(item["Decimal2"], out decimalValue))
                    { record.SetDecimal(11, decimalValue); }
                    DateTime dateTimeValue = new DateTime(1900, 1, 1);
                    if (item.ContainsKey("DateTime1") && FileHelper.TryParse(item["DateTime1"], out dateTimeValue))
                    { record.SetDateTime(12, dateTimeValue); }
                    dateTimeValue = new DateTime(1900, 1, 1);
                    if (item.ContainsKey("DateTime2") && FileHelper.TryParse(item["DateTime2"], out dateTimeValue))
                    { record.SetDateTime(13, dateTimeValue); }

                    // KeepCurrentPosition leaves the cursor on its current row instead of moving
                    // it onto the inserted one.
                    rsltSet.Insert(record, DbInsertOptions.KeepCurrentPosition);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes only the connection and keeps cmd and rsltSet; InitData checks the connection
        /// state to rebuild the cursor for the next file. Returns false only if Close throws.
        /// </summary>
        public bool FinishProcessing()
        {
            try
            {
                if (connection.State == ConnectionState.Open) { connection.Close(); }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uvolnění zdrojů
        /// </summary>
        public void Dispose()
        {
            // The connection is disposed before the command and the cursor. The fields are not
            // cleared, so the instance must not be used after this call.
            connection.Dispose();
            cmd.Dispose();
            rsltSet.Dispose();
        }

        /// <summary>
        /// Does nothing while the connection is still open, as for the first file after
        /// construction, and always returns true. An exception while reopening reaches the caller
        /// instead of becoming false.
        /// </summary>
        public bool InitData()
        {
            // A later file opens again what FinishProcessing of the one before closed.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                // A new result set is needed because the old one belonged to the closed
                // connection. cmd still carries IndexName, so Seek keeps working after the reopen.
                rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                rsltSet.Read();
            }
            return true;
        }
    }

    /// <summary>
    /// Import číselníků - každá položka je vložena jako nový záznam
    /// </summary>
    public class CodeBookImporter : IFileImporter, IDisposable
    {
        /// <summary>
        /// Connection and cursor are handled as in ReplaceCodeBookImporter, but without an index,
        /// because rows are only appended and never looked up.
        /// </summary>
        private SqlCeConnection connection;
        private SqlCeCommand cmd;
        private SqlCeResultSet rsltSet;

        /// <summary>
        /// Inicializace
        /// </summary>
        public CodeBookImporter()
        {
            // As with the replace importer, the connection opens at construction and stays open
            // until FinishProcessing.
            connection = new SqlCeConnection(Configuration.GetConnectionString());
            connection.Open();

            cmd = new SqlCeCommand("CodeBooks", connection);
            cmd.CommandType = CommandType.TableDirect;

            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            rsltSet.Read();
        }

        /// <summary>
        /// Every call inserts a new row, so importing the same file twice stores each codebook
        /// entry twice. With no Text1 lookup, an item without Text1 is still inserted, with that
        /// column unset.
        /// </summary>
        public bool ProcessItem(Dictionary<string, string> item)
        {
            try
            {
                // CreateRecord gives a blank record shaped like CodeBooks. It is filled with the
                // same ordinals as the replace importer, from 1 for Type to 13 for DateTime2.
                SqlCeUpdatableRecord record = rsltSet.CreateRecord();

                if (!item.ContainsKey("Type") || String.IsNullOrEmpty(item["Type"]))
                { record.SetString(1, "kcollect"); }else { record.SetString(1, item["Type"]); }

                if (item.ContainsKey("Text1"))
                { record.SetString(2, item["Text1"]); }
                if (item.ContainsKey("Text2"))
                { record.SetString(3, item["Text2"]); }
                if (item.ContainsKey("Text3"))
                { record.SetString(4, item["Text3"]); }
                if (item.ContainsKey("Text4"))
                { record.SetString(5, item["Text4"]); }
                // Each number or date is written only when its key is present and
                // FileHelper.TryParse accepts it. An unparsable value leaves that column unset
                // rather than failing the item.
                Int32 intValue = 0;
                if (item.ContainsKey("Int1") && FileHelper.TryParse(item["Int1"], out intValue))
                { record.SetInt32(6, intValue); }
                if (item.ContainsKey("Int2") && FileHelper.TryParse(item["Int2"], out intValue))
                { record.SetInt32(7, intValue); }
                if (item.ContainsKey("Int3") && FileHelper.TryParse(item["Int3"], out intValue))
                { record.SetInt32(8, intValue); }
                if (item.ContainsKey("Int4") && FileHelper.TryParse(item["Int4"], out intValue))
                { record.SetInt32(9, intValue); }
                decimal decimalValue = new decimal();
                if (item.ContainsKey("Decimal1") && FileHelper.TryParse(item["Decimal1"], out decimalValue))
                { record.SetDecimal(10, decimalValue); }
                if (item.ContainsKey("Decimal2") && FileHelper.TryParse(item["Decimal2"], out decimalValue))
                { record.SetDecimal(11, decimalValue); }
                DateTime dateTimeValue = DateTime.MinValue;
                if (item.ContainsKey("DateTime1") && FileHelper.TryParse(item["DateTime1"], out dateTimeValue))
                { record.SetDateTime(12, dateTimeValue); }
                if (item.ContainsKey("DateTime2") && FileHelper.TryParse(item["DateTime2"], out dateTimeValue))
                { record.SetDateTime(13, dateTimeValue); }

                // Any exception while building or inserting returns false for this item only. The
                // cursor stays open for the next call.
                rsltSet.Insert(record, DbInsertOptions.KeepCurrentPosition);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closing here is what makes the next file's InitData reopen the connection and create a
        /// fresh cursor.
        /// </summary>
        public bool FinishProcessing()
        {
            try
            {
                if (connection.State == ConnectionState.Open) { connection.Close(); }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uvolnění zdrojů
        /// </summary>
        public void Dispose()
        {
            connection.Dispose();
            cmd.Dispose();
            rsltSet.Dispose();
        }

        /// <summary>
        /// Returns true whether or not it had to reopen. An exception from Open or ExecuteResultSet
        /// propagates to the caller.
        /// </summary>
        public bool InitData()
        {
            // A later file opens again what FinishProcessing of the one before closed.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                rsltSet.Read();
            }
            return true;
        }
    }

    /// <summary>
    /// Objektový export hlaviček
    /// </summary>
    public class HeadersExporter : IFileExporter, IDisposable
    {
        #region Proměnné

        // pozice v exportu
        private int position = 0;

        /// <summary>
        /// One dictionary is reused for every row: NextItem clears and refills it. A caller that
        /// keeps a returned item sees it overwritten by the next call, so it must copy the item
        /// first.
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();

        private SqlCeConnection connection;
        private SqlCeCommand cmd;
        private SqlCeResultSet rsltSet;
        /// <summary>
        /// The row count taken when InitData runs. Rows added afterwards are not exported until
        /// InitData runs again.
        /// </summary>
        private int count;

        private string itemDateTimeFormat = "dd.MM.yyyy HH:mm:ss";
        #endregion

        #region Vlastnosti

        /// <summary>
        /// Pocet hlaviček
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
        }

        /// <summary>
        /// Formát pro datum a čas
        /// </summary>
        public string ItemDateTimeFormat { get; set; }
        /// <summary>
        /// Seznam hodnot, které mají být exportovány, pokud je prázdný, exportují se všechny
        /// </summary>
        public string ItemTypeFilter { get; set; }
        #endregion

        #region Metody

        /// <summary>
        /// Inicializace
        /// </summary>
        public HeadersExporter()
        {
            // Unlike the importers, the constructor does not open the connection; InitData does.
            // An exporter that is built but never used holds no open connection.
            connection = new SqlCeConnection(Configuration.GetConnectionString());

            cmd = new SqlCeCommand("Headers", connection);
            cmd.CommandType = CommandType.TableDirect;
        }

        ///<summary>
        /// Dokončení procesu exportu
        /// </summary>
        /// <returns>true - export proběhl v pořádku (aktuální postup bude uložen jako aktuální stav), false - export proběhl s chybou (aktuální postup nebude uložen)</returns>
        public bool FinishProcessing()
        {
            try
            {
                // Only the connection is closed. rsltSet stays allocated until Dispose, and
                // position keeps its value.
                if (connection.State == ConnectionState.Open) { connection.Close(); }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inicializace dat
        /// </summary>
        public bool InitData()
        {
            // Opens without checking the state, so InitData must follow construction or
            // FinishProcessing. SqlCeConnection.Open on an already open connection throws, and
            // that exception reaches the caller.
            connection.Open();
            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            rsltSet.Read();
            // ResultSetView.Count fixes how many rows NextItem will hand out. For example, 3
            // headers give three items, then null.
            count = rsltSet.ResultSetView.Count;

            return true;
        }

        /// <summary>
        /// Inicializace dat
        /// </summary>
        public bool InitData(string itemDateTimeFormat)
        {
            connection.Open();
            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            rsltSet.Read();
            count =  rsltSet.ResultSetView.Count;

            // Only the private field is set here. The public ItemDateTimeFormat auto-property is
            // separate and keeps its own value.
            this.itemDateTimeFormat = itemDateTimeFormat;

            return true;
        }

        /// <summary>
        /// Vrací další položku v exportu
        /// </summary>
        /// <returns>další položka v exportu</returns>
        public Dictionary<string, string> NextItem()
        {
            // Returns null at the end, when ReadAbsolute fails, and on any exception. A caller
            // cannot tell the end of the data from an error.
            try
            {
                // position counts rows already returned. With count 3, calls at positions 0, 1 and
                // 2 return rows, and the fourth call returns null without touching the cursor.
                if (position < count)
                {
                    data.Clear();

                    // ReadAbsolute takes a zero-based position, so rows come out in the result
                    // set's order, not sorted by Id.
                    if (rsltSet.ReadAbsolute(position))
                    {
                        // Ordinals 0–13 map Headers columns to keys, and each value passes through
                        // FileHelper.GetStringValue, so the item holds strings only. Add cannot
                        // hit a duplicate key because data was cleared above.
                        data.Add("Id", FileHelper.GetStringValue(rsltSet, 0));
                        data.Add("Type", FileHelper.GetStringValue(rsltSet, 1));
                        data.Add("Text1", FileHelper.GetStringValue(rsltSet, 2));
                        data.Add("Text2", FileHelper.GetStringValue(rsltSet, 3));
                        data.Add("Text3", FileHelper.GetStringValue(rsltSet, 4));
                        data.Add("Text4", FileHelper.GetStringValue(rsltSet, 5));
                        data.Add("Text5", FileHelper.GetStringValue(rsltSet, 6));
                        data.Add("Text6", FileHelper.GetStringValue(rsltSet, 7));
                        data.Add("Int1", FileHelper.GetStringValue(rsltSet, 8));
                        data.Add("Decimal1", FileHelper.GetStringValue(rsltSet, 9));
                        data.Add("DateCreated", FileHelper.GetStringValue(rsltSet, 10));
                        data.Add("DateTime1", FileHelper.GetStringValue(rsltSet, 11));
                        data.Add("DateTime2", FileHelper.GetStringValue(rsltSet, 12));
                        data.Add("UserId", FileHelper.GetStringValue(rsltSet, 13));
                        // position advances only after the whole row is copied. A failed read or
                        // an exception leaves it unchanged, so the next call tries the same row
                        // again.
                        position++;
                        return data;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Restarts from the first row without rereading the table or refreshing count. InitData
        /// does not reset position, so a second export with the same instance needs this call
        /// first.
        /// </summary>
        public bool ResetCounter()
        {
            position = 0;
            return true;
        }

        /// <summary>
        /// Uvolní všechny zdroje.
        /// </summary>
        public void Dispose()
        {
            // rsltSet is null when InitData was never called, hence the check. connection and cmd
            // always exist from the constructor.
            connection.Dispose();
            cmd.Dispose();
            if (rsltSet != null)
                rsltSet.Dispose();
        }
        #endregion
    }

    /// <summary>
    /// Objektový export položek
    /// </summary>
    public class ItemsExporter : IFileExporter, IDisposable
    {
        #region Proměnné

        // pozice v exportu
        private int position = 0;

        /// <summary>
        /// Reused for every row, as in HeadersExporter. Copy a returned item before calling
        /// NextItem again.
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();

        private SqlCeConnection connection;
        private SqlCeCommand cmd;
        private SqlCeResultSet rsltSet;
        /// <summary>
        /// Snapshot of the Items row count at InitData time; it bounds NextItem until the next
        /// InitData.
        /// </summary>
        private int count;

        private string itemDateTimeFormat = "dd.MM.yyyy HH:mm:ss";
        #endregion

        #region Vlastnosti

        /// <summary>
        /// Počet položek
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
        }

        /// <summary>
        /// Formát pro datum a čas
        /// </summary>
        public string ItemDateTimeFormat { get; set; }
        /// <summary>
        /// Seznam hodnot, které mají být exportovány, pokud je prázdný, exportují se všechny
        /// </summary>
        public string ItemTypeFilter { get; set; }
        #endregion

        #region Metody

        /// <summary>
        /// Inicializace
        /// </summary>
        public ItemsExporter()
        {
            // The connection opens only in InitData, so building the exporter in FillDictionaries
            // costs no connection.
            connection = new SqlCeConnection(Configuration.GetConnectionString());

            cmd = new SqlCeCommand("Items", connection);
            cmd.CommandType = CommandType.TableDirect;
        }

        ///<summary>
        /// Dokončení procesu exportu
        /// </summary>
        /// <returns>true - export proběhl v pořádku (aktuální postup bude uložen jako aktuální stav), false - export proběhl s chybou (aktuální postup nebude uložen)</returns>
        public bool FinishProcessing()
        {
            try
            {
                // Closing makes a later InitData possible. Without it, the next Open on the same
                // connection throws.
                if (connection.State == ConnectionState.Open) { connection.Close(); }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inicializace dat
        /// </summary>
        public bool InitData()
        {
            // Must be called while the connection is closed, since Open is not guarded by a state
            // check.
            connection.Open();
            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            rsltSet.Read();
            count = rsltSet.ResultSetView.Count;

            return true;
        }

        /// <summary>
        /// Inicializace dat
        /// </summary>
        public bool InitData(string itemDateTimeFormat)
        {
            connection.Open();
            rsltSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            rsltSet.Read();
            count = rsltSet.ResultSetView.Count;

            // Sets only the private field; the public ItemDateTimeFormat property stays as it was.
            this.itemDateTimeFormat = itemDateTimeFormat;

            return true;
        }

        /// <summary>
        /// Vrací další položku v exportu
        /// </summary>
        /// <returns>další položka v exportu</returns>
        public Dictionary<string, string> NextItem()
        {
            // Every failure path returns null, the same value that marks the end of the rows.
            try
            {
                if (position < count)
                {
                    data.Clear();

                    // Zero-based: with 5 rows, positions 0–4 are read, and at position 5 the count
                    // check returns null first.
                    if (rsltSet.ReadAbsolute(position))
                    {
                        // Ordinals 0–17 map Items columns to keys, with QuestionId at 1 and
                        // HeaderId at 17, so each exported item carries both its own Id and its
                        // HeaderId as strings.
                        data.Add("Id", FileHelper.GetStringValue(rsltSet, 0));
                        data.Add("QuestionId", FileHelper.GetStringValue(rsltSet, 1));
                        data.Add("Type", FileHelper.GetStringValue(rsltSet, 2));
                        data.Add("Text1", FileHelper.GetStringValue(rsltSet, 3));
                        data.Add("Text2", FileHelper.GetStringValue(rsltSet, 4));
                        data.Add("Text3", FileHelper.GetStringValue(rsltSet, 5));
                        data.Add("Text4", FileHelper.GetStringValue(rsltSet, 6));
                        data.Add("Text5", FileHelper.GetStringValue(rsltSet, 7));
                        data.Add("Text6", FileHelper.GetStringValue(rsltSet, 8));
                        data.Add("Int1", FileHelper.GetStringValue(rsltSet, 9));
                        data.Add("Int2", FileHelper.GetStringValue(rsltSet, 10));
                        data.Add("Decimal1", FileHelper.GetStringValue(rsltSet, 11));
                        data.Add("Decimal2", FileHelper.GetStringValue(rsltSet, 12));
                        data.Add("DateCreated", FileHelper.GetStringValue(rsltSet, 13));
                        data.Add("DateTime1", FileHelper.GetStringValue(rsltSet, 14));
                        data.Add("DateTime2", FileHelper.GetStringValue(rsltSet, 15));
                        data.Add("UserId", FileHelper.GetStringValue(rsltSet, 16));
                        data.Add("HeaderId", FileHelper.GetStringValue(rsltSet, 17));
                        // Advanced only after every value is added, so a row that throws part-way
                        // is tried again on the next call.
                        position++;
                        return data;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Needed before a second pass with the same instance, because neither InitData nor
        /// FinishProcessing resets position.
        /// </summary>
        public bool ResetCounter()
        {
            position = 0;
            return true;
        }

        /// <summary>
        /// Uvolní všechny zdroje.
        /// </summary>
        public void Dispose()
        {
            // rsltSet may still be null if InitData never ran. The other two objects were created
            // in the constructor.
            connection.Dispose();
            cmd.Dispose();
            if (rsltSet != null)
                rsltSet.Dispose();
        }
        #endregion
    }
}
