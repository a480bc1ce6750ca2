/*
 * Moves rows between delimited text files and named importer and exporter objects. Import finds
 * the importer under the description's name, checks that the file exists and that InitData
 * succeeds, then splits each line by the separator into values. It maps those values to the item
 * names in the description and passes them to ProcessItem before calling FinishProcessing. Export
 * finds the exporter, hands it the filter, calls InitData and writes each row from NextItem as one
 * line until NextItem returns null. Both sides report through their ProgressChanged event, and
 * both use FileEncoding, so one description reads and writes in the same encoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.FileProcessing;

namespace KCollect.Files
{
    /// <summary>
    /// Reads a delimited text file, one row per line and the described items column by column,
    /// into the importer of the description's name. A line with another number of columns is
    /// reported and skipped.
    /// </summary>
    public class DefaultImportProcessor : IImportProcessor
    {
        public event StatusReportEventHandler ProgressChanged;

        /// <summary>
        /// The event is raised only when a handler is attached; with none attached, every status
        /// message is dropped.
        /// </summary>
        void ReportStatus(int progress, string message)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, new ReportEventArgs { Message = message, Progress = progress });
        }

        public void StartImport(FileDescription description, Dictionary<string, IFileImporter> importers)
        {
            IFileImporter importer;
            // A missing importer, a missing file or a failed InitData each end the import with one
            // report at progress 0, before any line is read; FinishProcessing is then not called.
            if (!importers.TryGetValue(description.Name, out importer))
            {
                ReportStatus(0, string.Format("Pro soubor {0} nenalezen mapper načítání.", description.FileName));
                return;
            }
            string path = Configuration.GetAbsolutePathFromRelative(description.FileName);
            if (!File.Exists(path))
            {
                ReportStatus(0, string.Format("Soubor {0} nebyl nalezen.", description.FileName));
                return;
            }
            if (!importer.InitData())
            {
                ReportStatus(0, "Chyba při inicializaci.");
                return;
            }

            ReportStatus(0, string.Format("Zpracovávám {0}.", description.Text ?? description.Name));
            string[] lines = File.ReadAllLines(path, FileEncoding(description));
            int imported = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                // Empty lines are skipped without a report and are also left out of the closing
                // total.
                if (lines[i].Length == 0)
                    continue;
                // StringSplitOptions.None keeps empty fields, so "a;;c" with separator ";" gives
                // three values, and a separator inside a value adds a column.
                string[] values = lines[i].Split(new[] { description.Separator }, StringSplitOptions.None);
                if (values.Length != description.Items.Count)
                {
                    // Progress is the zero-based line index as a percentage: index 5 of 20 lines
                    // gives 5*100/20 = 25.
                    ReportStatus(i * 100 / lines.Length, string.Format("Řádek {0} souboru {1} má {2} sloupců místo {3}.", i + 1, description.FileName, values.Length, description.Items.Count));
                    continue;
                }
                var item = new Dictionary<string, string>();
                for (int c = 0; c < values.Length; c++)
                {
                    // Column c is stored under the c-th described item name; if two items share a
                    // name, the later column wins.
                    item[description.Items[c].Name] = values[c];
                }
                if (importer.ProcessItem(item))
                    imported++;
                else
                    ReportStatus(i * 100 / lines.Length, string.Format("Řádek {0} souboru {1} nebyl uložen.", i + 1, description.FileName));
            }
            importer.FinishProcessing();
            // The total counts only non-empty lines, e.g. "8 of 10" when two of ten lines were
            // refused or had the wrong column count.
            ReportStatus(100, string.Format("{0}: načteno {1} z {2} řádků.", description.Text ?? description.Name, imported, lines.Count(l => l.Length > 0)));
        }

        internal static Encoding FileEncoding(FileDescription description)
        {
            // With no encoding named, files are UTF-8 without a byte order mark; otherwise
            // Encoding.GetEncoding resolves the name and throws for an unknown one.
            return string.IsNullOrEmpty(description.Encoding) ? new UTF8Encoding(false) : Encoding.GetEncoding(description.Encoding);
        }
    }

    /// <summary>
    /// Writes the rows of the exporter of the description's name to a delimited text file, the
    /// described items column by column.
    /// </summary>
    public class DefaultExportProcessor : IExportProcessor
    {
        public event StatusReportEventHandler ProgressChanged;

        void ReportStatus(int progress, string message)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, new ReportEventArgs { Message = message, Progress = progress });
        }

        public void StartExport(FileDescription description, Dictionary<string, IFileExporter> exporters)
        {
            IFileExporter exporter;
            if (!exporters.TryGetValue(description.Name, out exporter))
            {
                ReportStatus(0, string.Format("Pro soubor {0} nenalezen mapper zápisu.", description.FileName));
                return;
            }
            // The filter is handed to the exporter before InitData is called.
            exporter.ItemTypeFilter = description.ItemTypeFilter;
            // The date-time format is passed to InitData only when the description names one.
            bool initialized = string.IsNullOrEmpty(description.ItemDateTimeFormat)
                ? exporter.InitData()
                : exporter.InitData(description.ItemDateTimeFormat);
            if (!initialized)
            {
                ReportStatus(0, "Chyba při inicializaci.");
                return;
            }

            ReportStatus(0, string.Format("Zpracovávám {0}.", description.Text ?? description.Name));
            string path = Configuration.GetAbsolutePathFromRelative(description.FileName);
            // Creates the target folder and any missing parents; the StreamWriter below then
            // overwrites the file, since append is false.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            int written = 0;
            using (StreamWriter writer = new StreamWriter(path, false, DefaultImportProcessor.FileEncoding(description)))
            {
                Dictionary<string, string> item;
                while ((item = exporter.NextItem()) != null)
                {
                    writer.WriteLine(string.Join(description.Separator, description.Items.Select(i =>
                    {
                        string value;
                        // A described item missing from the row is written as an empty field, and
                        // keys the description does not list are not written; the column order
                        // follows description.Items.
                        return item.TryGetValue(i.Name, out value) ? value : string.Empty;
                    }).ToArray()));
                    written++;
                    // 3 rows written of a Count of 12 gives 25; a Count of 0 reports 100 instead
                    // of dividing by zero.
                    ReportStatus(exporter.Count == 0 ? 100 : written * 100 / exporter.Count, string.Empty);
                }
            }
            // FinishProcessing runs only after the writer is closed and the file is complete.
            exporter.FinishProcessing();
            ReportStatus(100, string.Format("{0}: zapsáno {1} řádků do {2}.", description.Text ?? description.Name, written, description.FileName));
        }
    }
}
