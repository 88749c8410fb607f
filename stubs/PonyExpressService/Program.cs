// Stand-in for the PonyExpress data exchange service (not reachable here): a small console server on
// 127.0.0.1 that answers the SOAP operation sendDataToPony (document/literal, SOAP 1.1) at
// http://127.0.0.1:<port>/DataExchange/, as the PonyExpress library's DataExchangeService proxy sends it.
// A request without delivery_number or dest_city gets status "error" and no pony_number; any other gets
// status "accepted" and the waybill number "PX" + delivery_number.
//
//   mono PonyExpressService.exe <port>
//
// It prints "Listening on http://127.0.0.1:<port>/DataExchange/" once it listens and runs until it is killed.
namespace PonyExpressService
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Xml;

    public static class Program
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Schema = "http://www.ponyexpress.ru/XMLSchema/DataExchange/v1.0";

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: PonyExpressService.exe <port>");
                return 2;
            }

            string prefix = "http://127.0.0.1:" + port + "/DataExchange/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);

            while (true)
            {
                Answer(listener.GetContext());
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            int status = 200;
            string body;
            try
            {
                if (context.Request.HttpMethod != "POST")
                    throw new InvalidOperationException("Send SOAP requests with POST");
                var request = new XmlDocument();
                request.Load(context.Request.InputStream);
                var ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", Soap);
                ns.AddNamespace("pe", Schema);
                XmlNode data = request.SelectSingleNode("/soap:Envelope/soap:Body/pe:sendDataRequest", ns);
                if (data == null)
                    throw new InvalidOperationException("The SOAP body holds no sendDataRequest");

                string number = Value(data, "delivery_number");
                string city = Value(data, "dest_city");
                bool valid = number.Length > 0 && city.Length > 0;
                Console.WriteLine("sendDataToPony " + number + " to " + city + (valid ? ": accepted" : ": error"));
                body = Envelope(w =>
                {
                    w.WriteStartElement("pe", "sendDataResponse", Schema);
                    if (valid)
                        w.WriteElementString("pony_number", "PX" + number);
                    w.WriteElementString("status", valid ? "accepted" : "error");
                    w.WriteEndElement();
                });
            }
            catch (Exception ex)
            {
                status = 500;
                body = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", Soap);
                    w.WriteElementString("faultcode", "soap:Client");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }

            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // The text of the unqualified child element, trimmed; empty when it is missing.
        private static string Value(XmlNode data, string name)
        {
            XmlNode node = data.SelectSingleNode(name);
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        private static string Envelope(Action<XmlWriter> writeBody)
        {
            var text = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", Soap);
                w.WriteStartElement("soap", "Body", Soap);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return text.ToString();
        }
    }
}
