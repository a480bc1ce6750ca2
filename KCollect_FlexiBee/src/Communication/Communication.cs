/*
 * Performs the two HTTPS calls to the FlexiBee server for one company. SendData PUTs an XML
 * document to the import endpoint, and GetData GETs the k-collect configuration document. Both
 * build the address from the Config's Url, Port and CompanyId, attach its Login and Password as
 * network credentials, and return the whole response body as UTF-8 text without parsing it. The
 * XML handling is left to the import and export processors that call them.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using KCollect_FlexiBee.Objects;

namespace KCollect_FlexiBee.Communication
{
    public class Communication
    {
        /// <summary>
        /// PUT na FlexiBee server
        /// </summary>
        /// <param name="data">Serializovaná data</param>
        /// <param name="config">Objekt konfigurace pripojeni</param>
        /// <returns></returns>
        public static String SendData(byte[] data, Config config)
        {
            //Vytvoříme URI
            string url = String.Format("https://{0}:{1}/c/{2}/import.xml?auth=http&format=k-collect&no-http-errors=true", config.Url, config.Port, config.CompanyId);
            //vytvoříme webrequest
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.PreAuthenticate = true;
            req.AllowWriteStreamBuffering = true;
            NetworkCredential networkCredential = new NetworkCredential(config.Login, config.Password);
            req.Credentials = networkCredential;

            //nastavíme metodu a datové údaje
            req.Method = "PUT";
            //nastavímeřádek záznamu
            req.ContentType = "application/xml;charset=utf-8";
            // ContentLength is fixed before GetRequestStream and must equal the number of bytes
            // written below; HttpWebRequest raises an error when the written count differs from
            // the declared length.
            req.ContentLength = data.Length;
            //zapíšeme data do proudu    
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
            }
            //získáme http odpověď
            HttpWebResponse response;
            // GetResponse throws a WebException for error status codes, so such failures reach the
            // caller as exceptions rather than as a returned string.
            response = (HttpWebResponse)req.GetResponse();
            String resultStr = String.Empty;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The whole body is read into memory; the export processor then expects it to be a
                // winstrom document with a success element.
                resultStr = reader.ReadToEnd();
            }


            response.Close();
            return resultStr;
        }

        /// <summary>
        /// Následuje ziskání konfigurace spojení
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static String GetData(Config config)
        {
            //Vytvoříme URI
            string url = String.Format("https://{0}:{1}/c/{2}/config:k-collect.xml?auth=http", config.Url, config.Port, config.CompanyId);
            //vytvoříme webrequest
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.PreAuthenticate = true;

            NetworkCredential networkCredential = new NetworkCredential(config.Login, config.Password);
            req.Credentials = networkCredential;

            //nastavíme metodu a datové údaje
            req.Method = "GET";

            //získáme http odpověď
            HttpWebResponse response;
            // As in SendData, an error status surfaces as a WebException; a successful reply that
            // is not XML is still returned as is, and the import processor reports it when parsing
            // fails.
            response = (HttpWebResponse)req.GetResponse();
            String resultStr = String.Empty;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                resultStr = reader.ReadToEnd();
            }


            response.Close();
            return resultStr;
        }
    }
}
