// Stand-in for the maker's "miws" SOAP web service and its profile download server (not available).
// Usage: MiwsServer <port> [--maintenance]; serves http://127.0.0.1:<port>/ until killed or "q" is read.
//   POST (any path): SOAP 1.1 document/literal wrapped, namespace http://ws.example/miws/: chkCancelKey (the
//     licence check: always refuses) and getDeviceProfile (Catalogue.cs). Values are NW-encoded (TelriVikCom CodeCtrl).
//   GET /profiles/<name>.rlarp: the profile archives, HTTP Basic authentication with the credentials that
//     AbComConst.BASE_AUTH_* decode to.
//   --maintenance: every operation answers errorID = NW("9999"), an errorMsg, no results.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using TelriVikCom.Code;
using TelriVikCom.ComConst;

namespace MiwsServer
{
    internal static class Program
    {
        private const string Ns = "http://ws.example/miws/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly string DownloadAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(
            Decoded(AbComConst.BASE_AUTH_USER1 + AbComConst.BASE_AUTH_USER2) + ":" + Decoded(AbComConst.BASE_AUTH_PASSWD1 + AbComConst.BASE_AUTH_PASSWD2)));

        // the download credentials are the ones the program's AbComConst.BASE_AUTH_* decode to
        private static string Decoded(string stored)
        {
            string plain;
            CodeCtrl.CodeString(false, AbComConst.CODE_FLG3_PARAM, stored, out plain);
            return plain;
        }

        private static bool maintenance;
        private static Catalogue catalogue;

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: MiwsServer <port> [--maintenance]");
                return 2;
            }
            maintenance = Array.IndexOf(args, "--maintenance") > 0;
            string baseUrl = "http://127.0.0.1:" + port + "/";
            catalogue = new Catalogue(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.csv"), baseUrl);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            new Thread(() =>
            {
                try { while (true) ThreadPool.QueueUserWorkItem(Handle, listener.GetContext()); }
                catch (Exception) { } // the listener was closed
            }) { IsBackground = true }.Start();
            Console.WriteLine("listening on " + baseUrl);

            string line;
            while ((line = Console.ReadLine()) == null || line.Trim() != "q")
            {
                if (line == null) Thread.Sleep(Timeout.Infinite); // no console: run until killed
            }
            listener.Close();
            return 0;
        }

        private static void Handle(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (context.Request.HttpMethod == "POST")
                    HandleSoap(context);
                else if (context.Request.HttpMethod == "GET" && path.StartsWith("/profiles/", StringComparison.Ordinal))
                    HandleDownload(context, Uri.UnescapeDataString(path.Substring("/profiles/".Length)));
                else
                    SendText(context, 404, "not found");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }

        private static void HandleDownload(HttpListenerContext context, string fileName)
        {
            byte[] archive = catalogue.FindArchive(fileName);
            if (context.Request.Headers["Authorization"] != DownloadAuthorization)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"profiles\"");
                SendText(context, 401, "authentication required");
            }
            else if (archive == null)
                SendText(context, 404, "not found");
            else
                Send(context, 200, "application/octet-stream", archive);
        }

        private static void HandleSoap(HttpListenerContext context)
        {
            XmlElement operation = null;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
                names.AddNamespace("soap", SoapNs);
                operation = request.SelectSingleNode("/soap:Envelope/soap:Body/*", names) as XmlElement;
            }
            catch (XmlException)
            {
            }
            string op = operation != null && operation.NamespaceURI == Ns ? operation.LocalName : null;

            // the response's elements in order: name, then a string, a string[] or null (null: left out)
            List<object> result;
            if (op != null && maintenance)
                result = Error("9999", "The miws service is under maintenance.");
            else if (op == "chkCancelKey")
                result = new List<object> { "authFlag", Encode("0") }; // never authorised
            else if (op == "getDeviceProfile")
                result = catalogue.GetDeviceProfile(name => Parameter(operation, name));
            else
            {
                SendSoap(context, 500, writer =>
                {
                    writer.WriteStartElement("soap", "Fault", SoapNs);
                    writer.WriteElementString("faultcode", "soap:Client");
                    writer.WriteElementString("faultstring", "No operation of this server in the request");
                    writer.WriteEndElement();
                });
                return;
            }
            SendSoap(context, 200, writer =>
            {
                writer.WriteStartElement(op + "Response", Ns);
                for (int i = 0; i < result.Count; i += 2)
                {
                    if (result[i + 1] == null)
                        continue;
                    writer.WriteStartElement((string)result[i], Ns);
                    string[] items = result[i + 1] as string[];
                    if (items == null)
                        writer.WriteString((string)result[i + 1]);
                    else
                        foreach (string item in items)
                            writer.WriteElementString("string", Ns, item);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }

        // a parameter's text; null when absent (the client sends no element for null)
        private static string Parameter(XmlElement operation, string name)
        {
            foreach (XmlNode node in operation.ChildNodes)
                if (node.NodeType == XmlNodeType.Element && node.LocalName == name)
                    return node.InnerText;
            return null;
        }

        internal static List<object> Error(string id, string message)
        {
            return new List<object> { "errorID", Encode(id), "errorMsg", message };
        }

        internal static string Encode(string plain)
        {
            string encoded;
            if (!CodeCtrl.CodeString(true, AbComConst.CODE_FLG1_NW, plain, out encoded))
                throw new InvalidOperationException("cannot encode " + plain);
            return encoded;
        }

        private static void SendSoap(HttpListenerContext context, int status, Action<XmlWriter> writeBody)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteStartElement("soap", "Body", SoapNs);
                writeBody(writer);
                writer.WriteEndDocument(); // closes Body and Envelope
            }
            Send(context, status, "text/xml; charset=utf-8", stream.ToArray());
        }

        private static void SendText(HttpListenerContext context, int status, string text)
        {
            Send(context, status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text + "\n"));
        }

        private static void Send(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
