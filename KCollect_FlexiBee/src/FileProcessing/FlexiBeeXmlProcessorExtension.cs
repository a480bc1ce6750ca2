using System.Collections.Generic;
using JalmeTro.MobileLibrary.FileProcessing;

namespace KCollect_FlexiBee.FileProcessing
{
    /// <summary>
    /// Třída určující rozhraní pro komunikaci s webovou službou
    /// </summary>
    public class FlexiBeeXmlProcessorExtension : IProcessorExtension
    {
        #region Veřejné metody

        /// <summary>
        /// Součástí rozhraní je i slovník export processorů
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, IExportProcessor> GetExportProcessorDictionary()
        {
            // Returns the internal dictionary itself, so changes made by a caller affect this
            // instance.
            return exportProcessorDictionary;
        }
        /// <summary>
        /// Součástí rozhraní je i slovník import processorů
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, IImportProcessor> GetImportProcessorDictionary()
        {
            return importProcessorDictionary;
        }
        #endregion

        #region Konstruktor

        Dictionary<string, IImportProcessor> importProcessorDictionary = new Dictionary<string, IImportProcessor>();
        Dictionary<string, IExportProcessor> exportProcessorDictionary = new Dictionary<string, IExportProcessor>();

        /// <summary>Konstruktor</summary>
        public FlexiBeeXmlProcessorExtension()
        {
            //Přidání Processorů
            importProcessorDictionary.Add(@"flexiBeeXmlImportProcessor", new FlexiBeeXmlImportProcessor());
            exportProcessorDictionary.Add(@"flexiBeeXmlExportProcessor", new FlexiBeeXmlExportProcessor());
        }

        #endregion
    }
}
