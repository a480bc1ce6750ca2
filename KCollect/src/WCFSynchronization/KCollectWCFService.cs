/*
 * Client proxy for a SOAP service, built on SoapHttpClientProtocol. Each operation passes its name
 * and arguments to Invoke, takes the first element of the returned array and casts it to the
 * declared result type. The data classes carry the same XML namespace, so XmlSerializer writes and
 * reads their elements in the namespace the service expects.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace KCollect.KCollectWCFService
{
    /// <summary>
    /// SOAP client of the product's sync service: the terminal sends its headers and items and
    /// takes the headers, items and code books the office holds.
    /// </summary>
    [WebServiceBinding(Name = "KCollectWCFService", Namespace = KCollectWCFService.ServiceNamespace)]
    [DesignerCategory("code")]
    public class KCollectWCFService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Serves both as the XML namespace of every data type and as the prefix of each SOAP
        /// action, which is this namespace followed by the operation name; it must match the
        /// service for calls to be routed.
        /// </summary>
        public const string ServiceNamespace = "http://tempuri.org/";

        /// <summary>
        /// Document-style call: the headers are wrapped in a request element named after the
        /// operation, and a SOAP fault from the service surfaces from Invoke as a SoapException.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "SendHeaders")]
        public TransferResult SendHeaders(Header[] headers)
        {
            // Invoke finds the operation's metadata by this method name, so the string must stay
            // equal to the C# method name; a rename requires changing both.
            return (TransferResult)Invoke("SendHeaders", new object[] { headers })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "SendItems")]
        public TransferResult SendItems(Item[] items)
        {
            return (TransferResult)Invoke("SendItems", new object[] { items })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetHeaders")]
        public Header[] GetHeaders()
        {
            // Operations without parameters send an empty argument array; the result is element 0
            // of the array that Invoke returns.
            return (Header[])Invoke("GetHeaders", new object[0])[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetItems")]
        public Item[] GetItems()
        {
            return (Item[])Invoke("GetItems", new object[0])[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetCodeBookItems")]
        public CodeBook[] GetCodeBookItems()
        {
            return (CodeBook[])Invoke("GetCodeBookItems", new object[0])[0];
        }
    }

    /// <summary>
    /// XmlSerializer writes the public properties as child elements in declaration order, so
    /// renaming, removing or reordering them changes the message sent to the service.
    /// </summary>
    [XmlType(Namespace = KCollectWCFService.ServiceNamespace)]
    public class TransferResult
    {
        /// <summary>
        /// When sending, this and Message are the service's reply; nothing in this class throws
        /// when IsSuccessful is false, so callers must check it.
        /// </summary>
        public bool IsSuccessful { get; set; }
        public string Message { get; set; }
    }

    [XmlType(Namespace = KCollectWCFService.ServiceNamespace)]
    public class Header
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public int Int1 { get; set; }
        public decimal Decimal1 { get; set; }
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// Nullable dates may be absent, unlike DateCreated, which is always written because a
        /// DateTime cannot be null.
        /// </summary>
        public DateTime? DateTime1 { get; set; }
        public DateTime? DateTime2 { get; set; }
        public int UserId { get; set; }
    }

    [XmlType(Namespace = KCollectWCFService.ServiceNamespace)]
    public class Item
    {
        public int Id { get; set; }
        public int IdHeader { get; set; }
        public string IdQuestion { get; set; }
        public int IdUser { get; set; }
        public string Type { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public int Int1 { get; set; }
        public int Int2 { get; set; }
        public decimal Decimal1 { get; set; }
        public decimal Decimal2 { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime? DateTime1 { get; set; }
        public DateTime? DateTime2 { get; set; }
    }

    [XmlType(Namespace = KCollectWCFService.ServiceNamespace)]
    public class CodeBook
    {
        public string Type { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public int Int1 { get; set; }
        public int Int2 { get; set; }
        public int Int3 { get; set; }
        public int Int4 { get; set; }
        public decimal Decimal1 { get; set; }
        public decimal Decimal2 { get; set; }
        public DateTime? DateTime1 { get; set; }
        public DateTime? DateTime2 { get; set; }
    }
}
