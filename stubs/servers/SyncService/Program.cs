// Stand-in for the product's online sync service, which can't be had here: a small SOAP 1.1
// service on this machine for the program's KCollectWCFService client. It starts with the code
// books, headers and items of a data file, keeps the headers and items it is sent (in memory), and
// hands out all it holds. Start: mono SyncService.exe [port] [data file]; the URL setting points at
// http://localhost:<port>/KCollectService.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SyncService
{
    public class SyncServer : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Service = "http://tempuri.org/";

        readonly HttpListener listener = new HttpListener();
        readonly object store = new object();
        readonly List<XElement> codeBooks;
        readonly List<XElement> headers;
        readonly List<XElement> items;

        /// <summary>Serves on the port, starting with what the data file holds.</summary>
        public SyncServer(int port, string dataFile)
        {
            XElement data = XDocument.Load(dataFile).Root;
            codeBooks = data.Elements(Service + "CodeBook").ToList();
            headers = data.Elements(Service + "Header").ToList();
            items = data.Elements(Service + "Item").ToList();
            listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public int HeaderCount { get { lock (store) return headers.Count; } }

        public int ItemCount { get { lock (store) return items.Count; } }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            XElement result;
            int status = 200;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                result = Call(call.Name.LocalName, call);
            }
            catch (Exception e)
            {
                status = 500;
                result = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", e.Message));
            }
            byte[] body = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", result))).ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        XElement Call(string method, XElement call)
        {
            lock (store)
            {
                switch (method)
                {
                    case "SendHeaders":
                        return Receive(method, call, "Header", headers, "hlaviček");
                    case "SendItems":
                        return Receive(method, call, "Item", items, "položek");
                    case "GetHeaders":
                        return Give(method, headers);
                    case "GetItems":
                        return Give(method, items);
                    case "GetCodeBookItems":
                        return Give(method, codeBooks);
                    default:
                        throw new InvalidOperationException("Unknown operation " + method);
                }
            }
        }

        /// <summary>Keeps the records sent, replacing one of the same Id.</summary>
        static XElement Receive(string method, XElement call, string name, List<XElement> kept, string what)
        {
            List<XElement> sent = call.Descendants(Service + name).ToList();
            foreach (XElement record in sent)
            {
                kept.RemoveAll(k => (string)k.Element(Service + "Id") == (string)record.Element(Service + "Id"));
                kept.Add(new XElement(record));
            }
            return new XElement(Service + method + "Response",
                new XElement(Service + method + "Result",
                    new XElement(Service + "IsSuccessful", "true"),
                    new XElement(Service + "Message", string.Format("Přijato {0} {1}.", sent.Count, what))));
        }

        static XElement Give(string method, List<XElement> kept)
        {
            return new XElement(Service + method + "Response",
                new XElement(Service + method + "Result", kept.Select(k => new XElement(k))));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            using (var server = new SyncServer(port, data))
            {
                server.Start();
                Console.WriteLine("Sync service on http://localhost:{0}/KCollectService with {1}; Ctrl+C stops it.", port, data);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
