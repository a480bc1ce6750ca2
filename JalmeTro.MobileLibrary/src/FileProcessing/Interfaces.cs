using System;
using System.Collections.Generic;

namespace JalmeTro.MobileLibrary.FileProcessing
{
    [Flags]
    public enum SynchronizationDirection
    {
        Import = 1,
        Export = 2,
        Both = Import | Export
    }

    public class ReportEventArgs : EventArgs
    {
        public string Message { get; set; }

        /// <summary>Per cent done.</summary>
        public int Progress { get; set; }
    }

    public delegate void StatusReportEventHandler(object sender, ReportEventArgs args);

    /// <summary>Exchanges the program's data with the office in both directions.</summary>
    public interface ISynchronization
    {
        event StatusReportEventHandler ProgressChanged;

        void StartImport();

        void StartExport();
    }

    /// <summary>Stores the rows of one imported file, one dictionary of named values per row.</summary>
    public interface IFileImporter
    {
        bool InitData();

        bool ProcessItem(Dictionary<string, string> item);

        bool FinishProcessing();
    }

    /// <summary>Hands out the rows of one exported file until NextItem gives null.</summary>
    public interface IFileExporter
    {
        int Count { get; }

        string ItemDateTimeFormat { get; set; }

        string ItemTypeFilter { get; set; }

        bool InitData();

        bool InitData(string itemDateTimeFormat);

        Dictionary<string, string> NextItem();

        bool ResetCounter();

        bool FinishProcessing();
    }

    /// <summary>Reads a described file into its importer.</summary>
    public interface IImportProcessor
    {
        event StatusReportEventHandler ProgressChanged;

        void StartImport(FileDescription description, Dictionary<string, IFileImporter> importers);
    }

    /// <summary>Writes a described file from its exporter.</summary>
    public interface IExportProcessor
    {
        event StatusReportEventHandler ProgressChanged;

        void StartExport(FileDescription description, Dictionary<string, IFileExporter> exporters);
    }

    /// <summary>Importers and exporters that a plug-in adds.</summary>
    public interface IFileProcessingExtension
    {
        Dictionary<string, IFileImporter> GetFileImportersDictionary();

        Dictionary<string, IFileExporter> GetFileExportersDictionary();
    }

    /// <summary>Processors that a plug-in adds.</summary>
    public interface IProcessorExtension
    {
        Dictionary<string, IImportProcessor> GetImportProcessorDictionary();

        Dictionary<string, IExportProcessor> GetExportProcessorDictionary();
    }

    /// <summary>The importers, exporters and processors, each by the name the definition uses.</summary>
    public interface IFileProcessingManager
    {
        Dictionary<string, IFileImporter> ImportersDictionary { get; }

        Dictionary<string, IFileExporter> ExportersDictionary { get; }

        Dictionary<string, IImportProcessor> ImportProcessorsDictionary { get; }

        Dictionary<string, IExportProcessor> ExportProcessorsDictionary { get; }
    }

    /// <summary>The FileDescription and ItemDescription subtypes that the definition file may use.</summary>
    public interface IFileProcessingTypeManager
    {
        List<Type> FileProcessingCustomTypes { get; }
    }
}
