// Stand-in for the vendor's activation web service, a licence server: a small HTTP endpoint on
// 127.0.0.1 that answers the SOAP OnlineActivation call. It knows no licence, so it always
// refuses: -6000 for an empty or malformed licence id, -3000 for any other.
// Usage: mono LicenceServer.exe <port>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace LicenceServer
{
    public class Server
    {
        private HttpListener _listener = new HttpListener();

        public Server(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            Server server = new Server(int.Parse(args[0]));
            server.start();
            Console.WriteLine("Licence server stand-in on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void start()
        {
            _listener.Start();
            Thread thread = new Thread(serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void stop()
        {
            _listener.Close();
        }

        /// <summary>
        /// The reply to an activation request for licenceId (null when the request names none).
        /// </summary>
        public static string answer(string licenceId)
        {
            if (licenceId == null || !Regex.IsMatch(licenceId, "^[A-Za-z0-9-]{4,40}$"))
            {
                return "-6000";
            }
            return "-3000";
        }

        private void serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string licenceId = null;
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    foreach (XmlNode node in request.GetElementsByTagName("*"))
                    {
                        if (node.LocalName == "licenceId")
                        {
                            licenceId = node.InnerText;
                        }
                    }
                }
                catch (Exception)
                {
                }
                byte[] reply = Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ns1=\"urn:MapInXLApi\"" +
                    " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
                    " SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><SOAP-ENV:Body>" +
                    "<ns1:OnlineActivationResponse><OnlineActivationResult xsi:type=\"xsd:string\">" + answer(licenceId) +
                    "</OnlineActivationResult></ns1:OnlineActivationResponse></SOAP-ENV:Body></SOAP-ENV:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}
