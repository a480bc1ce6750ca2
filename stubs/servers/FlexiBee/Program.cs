// Stand-in for the accounting server that the KCollect_FlexiBee plug-in talks to, which can't be
// had here: a
// small HTTPS server on this machine. For its company it answers the plug-in's config request
// with the operations of its data file and takes import.xml documents, keeping every "doklad"
// and answering with the success element the export reads. Requests need HTTP Basic
// authentication with the data file's login. Start: mono FlexiBeeServer.exe [port] [certificate
// .pfx] [data file]; the certificate is the one make-cert.sh made and the machine trusts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace FlexiBeeServer
{
    public class AccountingServer : IDisposable
    {
        readonly TcpListener listener;
        readonly X509Certificate2 certificate;
        readonly XElement data;
        readonly List<XElement> documents = new List<XElement>();

        public AccountingServer(int port, string certificateFile, string dataFile)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            certificate = new X509Certificate2(certificateFile, string.Empty);
            data = XDocument.Load(dataFile).Root;
        }

        /// <summary>The documents imported so far.</summary>
        public List<XElement> Documents
        {
            get { lock (documents) return documents.ToList(); }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Handle(client)) { IsBackground = true }.Start();
            }
        }

        void Handle(TcpClient client)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream()))
                {
                    ssl.AuthenticateAsServer(certificate);
                    string requestLine = ReadLine(ssl);
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(ssl)))
                    {
                        int colon = line.IndexOf(':');
                        headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    string contentLength;
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out contentLength) ? int.Parse(contentLength) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        read += ssl.Read(body, read, body.Length - read);
                    }
                    string[] parts = requestLine.Split(' ');
                    Respond(ssl, parts[0], Uri.UnescapeDataString(parts[1].Split('?')[0]), headers, body);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
            }
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        void Respond(Stream stream, string method, string path, Dictionary<string, string> headers, byte[] body)
        {
            string company = (string)data.Attribute("company");
            string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)data.Attribute("login") + ":" + (string)data.Attribute("password")));
            string authorization;
            if (!headers.TryGetValue("Authorization", out authorization) || authorization != "Basic " + credentials)
            {
                Write(stream, "401 Unauthorized", "WWW-Authenticate: Basic realm=\"" + company + "\"\r\n", "Přihlášení vyžadováno.");
            }
            else if (method == "GET" && path == "/c/" + company + "/config:k-collect.xml")
            {
                Write(stream, "200 OK", string.Empty, new XElement("winstrom", new XAttribute("version", "1.0"), data.Elements("operace")).ToString());
            }
            else if (method == "PUT" && path == "/c/" + company + "/import.xml")
            {
                Write(stream, "200 OK", string.Empty, Import(body).ToString());
            }
            else
            {
                Write(stream, "404 Not Found", string.Empty, "Neznámá adresa " + path);
            }
        }

        /// <summary>Keeps the documents of a winstrom import and tells how many it took.</summary>
        XElement Import(byte[] body)
        {
            XElement winstrom;
            try
            {
                winstrom = XDocument.Parse(Encoding.UTF8.GetString(body)).Root;
            }
            catch (Exception e)
            {
                return Result(false, "Chybný dokument: " + e.Message);
            }
            List<XElement> imported = winstrom.Elements("doklad").ToList();
            if (winstrom.Name != "winstrom" || imported.Any(d => string.IsNullOrEmpty((string)d.Element("idOperace"))))
            {
                return Result(false, "Doklad bez idOperace.");
            }
            lock (documents)
            {
                documents.AddRange(imported);
            }
            return Result(true, string.Format("Přijato dokladů: {0}.", imported.Count));
        }

        static XElement Result(bool success, string message)
        {
            return new XElement("winstrom", new XAttribute("version", "1.0"),
                new XElement("success", success ? "true" : "false"),
                new XElement("results", message));
        }

        static void Write(Stream stream, string status, string extraHeaders, string text)
        {
            byte[] content = Encoding.UTF8.GetBytes(text);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/xml; charset=utf-8\r\n" + extraHeaders +
                "Content-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : 5434;
            string certificate = args.Length > 1 ? args[1] : Path.Combine(folder, "flexibee.pfx");
            string data = args.Length > 2 ? args[2] : Path.Combine(folder, "flexibee-data.xml");
            using (var server = new AccountingServer(port, certificate, data))
            {
                server.Start();
                Console.WriteLine("Accounting server on https://localhost:{0}/ with {1}; Ctrl+C stops it.", port, data);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
