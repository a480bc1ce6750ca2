/*
 * Runs single file exports and imports through FileProcessing and adds small extension helpers for
 * reading SQL CE result sets and parsing text fields. ExportFile and ImportFile resolve the folder
 * configured under the ImportFile setting and register the one given exporter or importer under
 * its name. They then start processing, report any failure with a message box, and return whether
 * it succeeded. The TryParse overloads never throw: empty or unparsable input returns false with a
 * fixed fallback value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using JalmeTro.MobileForms.Controls;
using JalmeTro.MobileLibrary.Configuration;
using JalmeTro.MobileLibrary.FileProcessing;

namespace KCollect.Files
{
    public static class FileHelper
    {
        /// <summary>
        /// Uloží data exportu do souboru
        /// </summary>
        /// <param name="name">Nazev Exportu</param>
        /// <param name="exporter">objekt reprezentujici export</param>
        public static bool ExportFile(string name, IFileExporter exporter)
        {
            // exportni adresar je stejny jako pro import
            var exportPath = Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["ImportFile"]);

            // An empty resolved path skips processing, shows a message and returns false. In that
            // case this method does not dispose the exporter, because the finally block belongs to
            // the try that is skipped.
            if (!string.IsNullOrEmpty(exportPath))


                try
                {
                    // FileProcessing receives an empty import dictionary and an export dictionary
                    // holding just this one entry, keyed by name.
                    var importDict = new Dictionary<string, IFileImporter>();
                    var exportDict = new Dictionary<string, IFileExporter>();

                    exportDict.Add(name, exporter);
                    var fileProcessing = new FileProcessing(exportPath, importDict, exportDict);
                    fileProcessing.StartExport();
                    return true;
                }
                catch (Exception)

                {
                    MessageBoxWrapper.Show("Nepodařilo se zpracovat soubory");
                    return false;
                }
                finally
                {
                    // The exporter is disposed on success and on failure alike, so the caller must
                    // not use it after this call.
                    if (exporter is IDisposable)
                        (exporter as IDisposable).Dispose();
                }

            else // je prazdna cesta
            {
                MessageBoxWrapper.Show("Nenalezen soubor pro import.");
                return false;
            }
        }

        /// <summary>
        /// Načte data ze souboru do cílové kolekce 
        /// </summary>
        /// <param name="name">Nazev importu z  xml souboru</param>
        /// <param name="importer">objekt reprezentujici import</param>
        public static bool ImportFile(string name, IFileImporter importer)
        {
            // Reads the same ImportFile setting as ExportFile, with the same empty-path and
            // failure handling: a message is shown and false is returned.
            var importPath = Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["ImportFile"]);

            if (!string.IsNullOrEmpty(importPath))
             
                try
                {
                    var importDict = new Dictionary<string, IFileImporter>();
                    var exportDict = new Dictionary<string, IFileExporter>();

                    importDict.Add(name, importer);
                    var fileProcessing = new FileProcessing( importPath, importDict, exportDict);
                    fileProcessing.StartImport();
                    return true;
                }
                catch (Exception)
                {
                    MessageBoxWrapper.Show("Nepodařilo se zpracovat soubory");
                    return false;
                }
                finally
                {
                    // As with exports, a disposable importer is disposed whether the import
                    // succeeded or failed.
                    if (importer is IDisposable)
                        (importer as IDisposable).Dispose();
                }

            else // je prazdna cesta
            {
                MessageBoxWrapper.Show("Nenalezen soubor pro import.");
                return false;
            }
        }

        /// <summary>
        ///  Tato metoda vrací hodnotu jako string nebo prázdný řetězec 
        /// </summary>
        public static string GetStringValue(this SqlCeResultSet resultSet, int position)
        {
            // DBNull comes back as an empty string; any other value is turned into text by its own
            // ToString.
            var value = resultSet.GetValue(position);
            if (value is DBNull)
                return string.Empty;
            return value.ToString();
        }

        /// <summary>
        /// These are extension methods, so a call like value.TryParse(out n) chooses the overload
        /// by the type of n. Null or empty input and any parse exception, including overflow such
        /// as "99999999999", give false with result 0.
        /// </summary>
        public static bool TryParse(this string value, out int result)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    result = 0;
                    return false;
                }
                result = int.Parse(value);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Parses with DateTime.Parse, so the current culture decides which formats are accepted;
        /// empty or invalid text gives false with DateTime.MinValue.
        /// </summary>
        public static bool TryParse(this string value, out DateTime result)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    result = DateTime.MinValue;
                    return false;
                }
                result = DateTime.Parse(value);
                return true;
            }
            catch
            {
                result = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// Unlike the other overloads, the fallback here is -1, not 0, so a caller that ignores the
        /// return value gets -1 for "" or "abc".
        /// </summary>
        public static bool TryParse(this string value, out decimal result)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    result = -1;
                    return false;
                }
                result = decimal.Parse(value);
                return true;
            }
            catch
            {
                result = -1;
                return false;
            }
        }

    }
}
