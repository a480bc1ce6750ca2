using System.Xml.Serialization;

namespace KCollect_FlexiBee.Objects
{
    /// <summary>
    /// Connection settings deserialized by XmlSerializer from the file named in FlexiBeeConfig. A
    /// missing element leaves its default value.
    /// </summary>
    public class Config
    {
        #region Data  
        /// <summary>
        /// Url a port pro spojení
        /// </summary>
        [XmlElement]
        public string Url { set; get; }
        /// <summary>
        /// Port pro spojení
        /// </summary>
        [XmlElement]
        public int Port { set; get; }
        /// <summary>
        /// Prihlasovací jmeno
        /// </summary>
        [XmlElement]
        public string Login { set; get; }
        /// <summary>
        /// Heslo pro přihlášení
        /// </summary>
        [XmlElement]
        public string Password { set; get; }
        /// <summary>
        /// Id firmy v databázi
        /// </summary>
        [XmlElement]
        public string CompanyId { set; get; }
        #endregion Data
    }
}
