/*
 * Downloads the k-collect configuration document from FlexiBee and feeds it row by row to the
 * named IFileImporter. XmlFileDescription adds the element name whose matches become rows, and
 * XmlItemDescription adds, for each field, the element or attribute name to read it from.
 * StartImport checks those description types, loads the connection Config from the FlexiBeeConfig
 * file, calls Communication.GetData and parses the reply. For each row it builds a dictionary from
 * the described fields plus a fixed Type and a derived Text1, then passes it to ProcessItem.
 * Errors caught inside are reported through ProgressChanged and not rethrown.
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
using KCollect.Library.Helper;

namespace KCollect_FlexiBee.FileProcessing
{
    #region Descriptions

    /// <summary>
    /// Třída deskriptor xml souboru 
    /// </summary>
    [KCollectFileProcessingCustomType]
    public class XmlFileDescription : FileDescription
    {
        /// <summary>
        /// Cesta k požadovanému uzlu xml souboru
        /// </summary>
        [XmlAttribute]
        public string XmlItemPath { get; set; }
    }

    /// <summary>
    /// Třída deskriptor xml odpovědi
    /// </summary>
    [KCollectFileProcessingCustomType]
    public class XmlItemDescription : ItemDescription
    {
        /// <summary>
        /// Cesta k elementu v xml souboru
        /// </summary>
        [XmlAttribute]
        public string XmlPath { get; set; }

        /// <summary>
        /// Určuje jestli se jedná o hodnotu v atributu
        /// </summary>
        [XmlAttribute]
        public Boolean IsAttribute { get; set; }
    }

    #endregion Descriptions

    /// <summary>
    /// Trida pro import z xml
    /// </summary>
    public class FlexiBeeXmlImportProcessor : IImportProcessor
    {
        #region Common members

        /// <summary>
        /// Událost u informování o stavu provádění
        /// </summary>
        public event StatusReportEventHandler ProgressChanged;

        /// <summary>
        /// Metoda událostí informování o stavu provádění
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
        /// Implementace rozhraní pro načtení dat
        /// </summary>
        /// <param name="description">Deskriptor souboru pro načtení</param>
        /// <param name="importers">Objekt mapperu pro výsledný formát v databázi</param>
        public void StartImport(FileDescription description, Dictionary<string, IFileImporter> importers)
        {
            // Both checks must pass: the description must be an XmlFileDescription and every item
            // exactly an XmlItemDescription, since the loop below casts each item to that type. A
            // subclass fails the GetType comparison, and an empty item list passes All.
            if (description is XmlFileDescription)
            {
                if (description.Items.All(a => a.GetType() == typeof(XmlItemDescription)))
                {
                    // A missing mapper is only reported and the method returns without an
                    // exception.
                    if (!importers.ContainsKey(description.Name))
                    {
                        ReportStatus(0, String.Format("Pro soubor {0} nenalezen mapper načítání.", description.FileName));
                        return;
                    }
                    IFileImporter importer = importers[description.Name];

                    // A null importer, or one whose InitData returns false, is reported as an
                    // initialization error without throwing.
                    if (importer != null && importer.InitData())
                    {
                        try
                        {
                            ReportStatus(0, String.Format("Zpracovávám {0}.", description.Name));
                            int progress = 0;
                            int lastProgress = 0;
                            int processedInv = 0;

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

                           
                            XmlSerializer configSerializer = new XmlSerializer(typeof(Config));
                            Config configData = new Config();

                            
                          
                            // The empty document keeps the variable assigned; the early returns
                            // below mean it is only read after a successful Parse.
                            XDocument xdocument = new XDocument();

                            
                            //zistit konfiguraci spojeni 
                            if (File.Exists(Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["FlexiBeeConfig"])))
                            {
                                using (FileStream sr = File.OpenRead(Configuration.GetAbsolutePathFromRelative(Configuration.AppSettings["FlexiBeeConfig"])))
                                {
                                    configData = (Config)configSerializer.Deserialize(sr);
                                }
                                //download dat
                                
                                string result = Communication.Communication.GetData(configData);
                                // A reply that is not XML is reported with its raw text and ends
                                // the import before any row reaches the importer.
                                try
                                {
                                    xdocument = XDocument.Parse(result);
                                }
                                catch
                                {
                                    this.ReportStatus(0, String.Format("Volání služby pro synchronizaci skončilo chybou: {0}.", result));
                                    return;
                                }
                            }
                            else
                            {
                                this.ReportStatus(0, "Nenalezena konfigurace FlexiBee.");
                                return;
                            }



                            // XmlItemPath is converted to an XName and matched as an element name
                            // at any depth, not as a path expression. No matches leaves the loop
                            // empty, and then no progress is reported.
                            List<XElement> data = xdocument.Descendants(((XmlFileDescription)description).XmlItemPath).ToList();
                       
                            //pro kazdy radek dat projde jednotlive specifikovane pozadavky a prida je do slovniku
                            foreach (XElement elem in data)
                            {
                                Dictionary<string, string> rowitem = new Dictionary<string, string>();
                                
                                // Type is added first, so a described item also named Type makes
                                // Add throw an ArgumentException, which ends the import through
                                // the catch below.
                                rowitem.Add("Type", "Operation");//pro pripad, ze FlexiBee import nedostane typ operace vyuzije se Operation
                                
                                foreach (XmlItemDescription item in description.Items)
                                {
                                    //pokud je v parametru isAttrubute=true nacitaji se data z atributu
                                    if (item.IsAttribute)
                                    {
                                        // First throws when the attribute or descendant is absent,
                                        // and Add throws on repeated item names. Either exception
                                        // stops the whole import in the catch below, after the
                                        // earlier rows have already been passed to the importer.
                                        rowitem.Add(item.Name, elem.Attributes(item.XmlPath).First().Value.Trim());
                                    }
                                    //jinak se nacitaji z elementu
                                    else
                                    {
                                        rowitem.Add(item.Name, elem.Descendants(item.XmlPath).First().Value.Trim());
                                    }
                                }
                                // Text1 is derived from Text2, so the description must define an
                                // item named Text2 and none named Text1. The value is the decimal
                                // text of String.GetHashCode and may be negative. That hash is not
                                // guaranteed to be equal across runtimes.
                                rowitem.Add("Text1", rowitem["Text2"].GetHashCode().ToString());
                                importer.ProcessItem(rowitem);
                                // The dictionary is emptied right after ProcessItem, so an
                                // importer that keeps the reference sees it empty; it must copy
                                // what it needs during the call.
                                rowitem.Clear();
                                // data.Count is at least one inside the loop, so the divisor is
                                // never zero. With 50 rows, the second row gives 1 * 100 / 50 = 2
                                // and triggers the first report.
                                progress = processedInv * 100 / data.Count;
                                if (progress > lastProgress)
                                {
                                    lastProgress = progress;
                                    ReportStatus(progress, String.Empty);
                                    Application.DoEvents();
                                }
                                processedInv++;
                            }
                        }
                        catch (Exception e)
                        {
                            // Unlike the export processor, the error is only reported here and not
                            // rethrown.
                            this.ReportStatus(0, String.Format("Soubor nelze načíst: {0}", e.Message));
                        }
                    }
                    else
                    {
                        this.ReportStatus(0, "Chyba při inicializaci.");
                        return;
                    }
                }
                else
                    this.ReportStatus(0, "Chyba v definici importu. Import nevyužívá správný typ FileDescription");
            }
            else
                this.ReportStatus(0, "Chyba v definici importu. Import nevyužívá správný typ FileDescription");
        }
    }
}
