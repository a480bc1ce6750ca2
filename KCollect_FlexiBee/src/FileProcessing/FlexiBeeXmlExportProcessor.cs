/*
 * Collects every item from the named IFileExporter, groups them by their Text3 value, and PUTs the
 * result to FlexiBee as one winstrom document. Items are buffered in memory first; each group
 * becomes one doklad whose header fields come from its first item and whose polozky list holds
 * every item's EAN and quantity. The server configuration is read from the file named by the
 * FlexiBeeConfig app setting. FinishProcessing is called only after the server's reply reports
 * success. Any failure inside the main block is reported through ProgressChanged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalmeTro.MobileLibrary.FileProcessing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using JalmeTro.MobileLibrary.Configuration;
using System.Xml.Serialization;
using KCollect_FlexiBee.Objects;
using KCollect_FlexiBee.Communication;

namespace KCollect_FlexiBee.FileProcessing
{
    public class FlexiBeeXmlExportProcessor : IExportProcessor
    {
        #region Common members

        /// <summary>
        /// Událost u dati o stavu provádění
        /// </summary>
        public event StatusReportEventHandler ProgressChanged;

        /// <summary>
        /// Metoda pro informování o změně stavu
        /// </summary>
        /// <param name="progress">Aktuální stav v procentech</param>
        /// <param name="message">Popis aktuální činnosti</param>
        public void ReportStatus(int progress, String message)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, new ReportEventArgs { Message = message, Progress = progress });
        }


        #endregion Common members

        /// <summary>
        /// Metoda pro zahájení exportu
        /// </summary>
        /// <param name="description">Popis souboru pro import a vymapování položek</param>
        /// <param name="exporters">Objekt mapperu </param>
        public void StartExport(FileDescription description, Dictionary<string, IFileExporter> exporters)
        {
            // A missing mapper is only reported and the method returns normally, whereas a null
            // exporter or a failed InitData below throws.
            if (!exporters.ContainsKey(description.Name))
            {
                ReportStatus(0, String.Format("Pro soubor {0} nenalezen mapper zápisu.", description.FileName));
                return;
            }
            IFileExporter exporter = exporters[description.Name];
            if (exporter != null && exporter.InitData())
            {
                try
                {
                    this.ReportStatus(0, string.Format("Zpracovávám {0}.", description.Text));
                    int progress = 0;
                    int lastProgress = 0;
                    int processedInv = 0;
                    exporter.ItemDateTimeFormat = description.ItemDateTimeFormat;
                    exporter.ItemTypeFilter = description.ItemTypeFilter;
                    Encoding encoding = Encoding.UTF8;
                    if (!String.IsNullOrEmpty(description.Encoding))
                    {
                        try
                        {
                            Encoding.GetEncoding(description.Encoding);
                        }
                        catch
                        { }
                    }

                    XDocument xdocument = new XDocument();
                    xdocument.Declaration = new XDeclaration("1.0", "UTF-8", String.Empty);
                    // Setting Standalone to null leaves the standalone attribute out of the
                    // written declaration.
                    xdocument.Declaration.Standalone = null;
                    Dictionary<string, string> item;
                    Dictionary<string, List<Dictionary<string, string>>> items = new Dictionary<string, List<Dictionary<string, string>>>();
                    while ((item = exporter.NextItem()) != null)
                    {
                        // Every item must contain a Text3 key or the indexer throws. Items sharing
                        // a Text3 value go into one list in the order NextItem returned them.
                        if (!items.ContainsKey(item["Text3"]))
                        {
                            // A copy of the item is stored, so the exporter may reuse or change
                            // its dictionary after NextItem returns.
                            items.Add(item["Text3"], new List<Dictionary<string, string>>() { new Dictionary<string, string>(item) });
                        }
                        else
                        {
                            items[item["Text3"]].Add(new Dictionary<string, string>(item));
                        }


                        // processedInv is incremented after this line, so it counts the items
                        // before the current one. With Count 200, the fourth item gives 3 * 100 /
                        // 200 = 1 and triggers the first report. A Count of zero with any item
                        // returned raises DivideByZeroException, which the catch below reports.
                        progress = processedInv * 100 / exporter.Count;
                        if (progress > lastProgress)
                        {
                            lastProgress = progress;
                            ReportStatus(progress, String.Empty);
                            Application.DoEvents();
                        }
                        processedInv++;
                    }

                    // typPohybu, idOperace and cisloDokladu come from the first item of each group
                    // (Text2, Text3, Text4), so differing values in later items of that group are
                    // ignored. Each item contributes ItemsText1 as ean and ItemsInt1 as mnozstvi,
                    // and a missing key throws.
                    XElement winstrom = new XElement("winstrom",
                        new XAttribute("version", "1.0"), 
                        items.Select(a => new XElement("doklad", 
                        new XElement("typPohybu", a.Value.First()["Text2"]), 
                        new XElement("idOperace", a.Value.First()["Text3"]), 
                        new XElement("cisloDokladu", a.Value.First()["Text4"]),
                        new XElement("polozky", 
                            a.Value.Select(b => new XElement("polozka", 
                            new XElement("ean", b["ItemsText1"]), 
                            new XElement("mnozstvi", b["ItemsInt1"])))))));
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.OmitXmlDeclaration = false;
                    settings.Indent = false;
                    // UTF8Encoding(false) writes no byte order mark.
                    settings.Encoding = new UTF8Encoding(false);
                    using (MemoryStream strm = new MemoryStream())
                    {
                        // The writer is disposed before strm.ToArray is called, which flushes all
                        // buffered output into the stream first.
                        using (XmlWriter writer = XmlWriter.Create(strm, settings))
                        {
                            xdocument.Add(winstrom);
                            xdocument.Save(writer);
                        }

                        XmlSerializer configSerializer = new XmlSerializer(typeof(Config));
                        Config configData = new Config();
                        // Without the configuration file nothing is sent and an exception is
                        // thrown, so FinishProcessing is skipped.
                        if (File.Exists(Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["FlexiBeeConfig"])))
                        {
                            using (FileStream sr = File.OpenRead(Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["FlexiBeeConfig"])))
                            {

                                configData = (Config)configSerializer.Deserialize(sr);
                            }
                            string result = Communication.Communication.SendData(strm.ToArray(), configData);
                            XDocument xdocumentresult = XDocument.Parse(result);
                            // A reply without winstrom/success raises NullReferenceException, and
                            // a value other than true or false raises FormatException; the catch
                            // below reports both.
                            if (!Convert.ToBoolean(xdocumentresult.Element("winstrom").Element("success").Value))
                            {
                                this.ReportStatus(0, String.Format("Služba pro synchronizaci vrátila zprávu: {0}.", xdocumentresult.Element("winstrom").Element("results").Value));
                                throw new Exception("Chyba synchronizace.");
                            }
                        }
                        else
                        {
                            throw new Exception("Nenalezena konfigurace FlexiBee.");
                        }
                    }
                    exporter.FinishProcessing();
                    this.ReportStatus(100, String.Format("Data zpracována. Zapsáno {0} položek.", processedInv));
                }
                catch (Exception e)
                {
                    this.ReportStatus(0, String.Format("Chyba exportu: {0}", e.Message));
                    // Rethrowing after the report lets the caller see the failure too.
                    throw;
                }
            }
            else
            {
                ReportStatus(0, "Nenalezen procesor zápisu.");
                throw new Exception("Nenalezen procesor zápisu");
            }
        }
    }
}
