/*
 * Runs the imports and exports that an XML definition file describes. StartImport and StartExport
 * read the definition again on every call, with the custom types as extra known types. For each
 * file description they look up a processor by its Processor name, taking null as the empty
 * string, and hand it the description together with the whole importer or exporter dictionary.
 * While a processor runs, its progress reports are re-raised as this object's ProgressChanged. A
 * description whose processor is missing is reported at 0 per cent and skipped. FileDescription,
 * ItemDescription and FileProcessingDefinition are the shapes the serializer reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace JalmeTro.MobileLibrary.FileProcessing
{
    /// <summary>
    /// One file of an import or export: the importer or exporter it goes through (Name), the file
    /// relative to the program folder, its processor (empty for the default one) and its columns.
    /// </summary>
    public class FileDescription
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string FileName { get; set; }

        [XmlAttribute]
        public string Text { get; set; }

        [XmlAttribute]
        public string Encoding { get; set; }

        [XmlAttribute]
        public string Separator { get; set; }

        [XmlAttribute]
        public string ItemDateTimeFormat { get; set; }

        [XmlAttribute]
        public string ItemTypeFilter { get; set; }

        /// <summary>
        /// Looked up in the processor dictionary. When the attribute is left out this stays null,
        /// which StartImport and StartExport turn into the empty-string key.
        /// </summary>
        [XmlAttribute]
        public string Processor { get; set; }

        /// <summary>
        /// Read from an Items element holding one Item child per column, in the order the file
        /// lists them.
        /// </summary>
        [XmlArray]
        [XmlArrayItem("Item")]
        public List<ItemDescription> Items { get; set; }

        /// <summary>
        /// The serializer builds the object before it sets anything from the file. A definition
        /// without a Separator attribute therefore keeps ";", and one without an Items element
        /// still has an empty list rather than null.
        /// </summary>
        public FileDescription()
        {
            Separator = ";";
            Items = new List<ItemDescription>();
        }
    }

    /// <summary>One column of a file: the name of the value it holds.</summary>
    public class ItemDescription
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <summary>The definition file: the files of an import and those of an export.</summary>
    public class FileProcessingDefinition
    {
        [XmlArray]
        [XmlArrayItem("File")]
        public List<FileDescription> Import { get; set; }

        [XmlArray]
        [XmlArrayItem("File")]
        public List<FileDescription> Export { get; set; }

        /// <summary>
        /// Empty lists here mean that a definition without an Import or Export element runs no
        /// files, instead of failing on null.
        /// </summary>
        public FileProcessingDefinition()
        {
            Import = new List<FileDescription>();
            Export = new List<FileDescription>();
        }
    }

    /// <summary>
    /// Imports or exports every file that the definition file describes, each through the
    /// processor it names and the importer or exporter of its name.
    /// </summary>
    public class FileProcessing : ISynchronization
    {
        /// <summary>
        /// Read on every StartImport and StartExport and never cached, so edits to the file apply
        /// to the next run.
        /// </summary>
        readonly string definitionPath;
        /// <summary>
        /// Held as given, not copied: every processor receives this same dictionary, so entries
        /// added to it later are seen too.
        /// </summary>
        readonly Dictionary<string, IFileImporter> importers;
        readonly Dictionary<string, IFileExporter> exporters;
        readonly Dictionary<string, IImportProcessor> importProcessors;
        readonly Dictionary<string, IExportProcessor> exportProcessors;
        /// <summary>
        /// Handed to XmlSerializer as extra types it may meet while reading the definition.
        /// </summary>
        readonly List<Type> customTypes;

        public event StatusReportEventHandler ProgressChanged;

        public FileProcessing(string definitionPath, IFileProcessingManager manager, IFileProcessingTypeManager typeManager)
            : this(definitionPath, manager.ImportersDictionary, manager.ExportersDictionary,
                manager.ImportProcessorsDictionary, manager.ExportProcessorsDictionary, typeManager.FileProcessingCustomTypes)
        {
        }

        /// <summary>Without processors: files are only reported.</summary>
        public FileProcessing(string definitionPath, Dictionary<string, IFileImporter> importers, Dictionary<string, IFileExporter> exporters)
            : this(definitionPath, importers, exporters, new Dictionary<string, IImportProcessor>(), new Dictionary<string, IExportProcessor>(), new List<Type>())
        {
        }

        FileProcessing(string definitionPath, Dictionary<string, IFileImporter> importers, Dictionary<string, IFileExporter> exporters,
            Dictionary<string, IImportProcessor> importProcessors, Dictionary<string, IExportProcessor> exportProcessors, List<Type> customTypes)
        {
            this.definitionPath = definitionPath;
            this.importers = importers;
            this.exporters = exporters;
            this.importProcessors = importProcessors;
            this.exportProcessors = exportProcessors;
            this.customTypes = customTypes;
        }

        /// <summary>
        /// A missing or malformed file throws here, from StreamReader or Deserialize, before any
        /// file is processed; nothing in this class catches it.
        /// </summary>
        FileProcessingDefinition LoadDefinition()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(FileProcessingDefinition), customTypes.ToArray());
            using (StreamReader reader = new StreamReader(definitionPath))
            {
                return (FileProcessingDefinition)serializer.Deserialize(reader);
            }
        }

        public void StartImport()
        {
            foreach (FileDescription description in LoadDefinition().Import)
            {
                IImportProcessor processor;
                // The ?? maps a Processor left out of the definition to the empty-string key,
                // because TryGetValue throws on a null key.
                if (importProcessors.TryGetValue(description.Processor ?? string.Empty, out processor))
                {
                    // Subscribed only for this one file and removed in finally, so a processor
                    // shared by several files or runs never forwards an event twice, even after it
                    // throws. The exception still ends the loop.
                    processor.ProgressChanged += OnProgressChanged;
                    try
                    {
                        processor.StartImport(description, importers);
                    }
                    finally
                    {
                        processor.ProgressChanged -= OnProgressChanged;
                    }
                }
                else
                {
                    // No processor found: the file is skipped with a 0 per cent report that names
                    // the file and the processor, and the next file runs.
                    Report(0, string.Format("Pro soubor {0} nenalezen procesor {1}.", description.FileName, description.Processor));
                }
            }
        }

        public void StartExport()
        {
            foreach (FileDescription description in LoadDefinition().Export)
            {
                IExportProcessor processor;
                if (exportProcessors.TryGetValue(description.Processor ?? string.Empty, out processor))
                {
                    processor.ProgressChanged += OnProgressChanged;
                    try
                    {
                        processor.StartExport(description, exporters);
                    }
                    finally
                    {
                        processor.ProgressChanged -= OnProgressChanged;
                    }
                }
                else
                {
                    Report(0, string.Format("Pro soubor {0} nenalezen procesor {1}.", description.FileName, description.Processor));
                }
            }
        }

        /// <summary>
        /// Re-raises a processor's report with this object as the sender. With no subscriber the
        /// report is dropped.
        /// </summary>
        void OnProgressChanged(object sender, ReportEventArgs args)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, args);
            }
        }

        void Report(int progress, string message)
        {
            OnProgressChanged(this, new ReportEventArgs { Progress = progress, Message = message });
        }
    }
}
