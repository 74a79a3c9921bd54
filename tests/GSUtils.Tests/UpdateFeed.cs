/*
 * Runs a throwaway HTTP server on a free loopback port that answers Transmit's SOAP calls from the
 * Files dictionary. GetFileInfos3 gets the name, MD5 and transparent flag of each file under the
 * requested keys. Any other operation gets one file's content as base64. Every operation element
 * is kept in Requests, so tests can read the parameters that were sent. A background thread serves
 * one request at a time until Dispose stops the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace GSUtils.Tests
{
    /// <summary>
    /// An update feed on 127.0.0.1 answering Transmit's two SOAP operations from an in-memory
    /// set of files (update key, file name) -> (content, transparent).
    /// </summary>
    sealed class UpdateFeed : IDisposable
    {
        static readonly XNamespace ns = "http://www.syvetix.com/webservices/gsservice/";
        static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<Tuple<string, string>, Tuple<byte[], bool>> Files = new Dictionary<Tuple<string, string>, Tuple<byte[], bool>>();
        public readonly List<XElement> Requests = new List<XElement>();
        public string Url { get; }

        public UpdateFeed()
        {
            // Binding to port 0 makes the OS pick a free port; the probe is stopped so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            // HttpListener prefixes must end with "/", which Url does.
            listener.Prefixes.Add(Url);
            listener.Start();
            // As a background thread it won't keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Add(string key, string name, string content, bool transparent = true)
        {
            // Adding the same key and file name again replaces the earlier content and flag.
            Files[Tuple.Create(key, name)] = Tuple.Create(Encoding.UTF8.GetBytes(content), transparent);
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Stop or Close has been called, which ends this thread.
                try { ctx = listener.GetContext(); } catch { return; }
                // The first element inside the SOAP Body is the operation; its local name picks
                // the reply, and its children are the parameters.
                XElement op = XDocument.Load(ctx.Request.InputStream).Descendants(soap + "Body").Elements().First();
                lock (Requests) Requests.Add(op);
                object result;
                // Filters by the UpdateKey values sent in updateKeys.
                if (op.Name.LocalName == "GetFileInfos3")
                {
                    var keys = op.Element(ns + "updateKeys").Elements().Select(e => e.Value).ToList();
                    // The MD5 is lower-case hex without dashes; for example, the bytes 0A 1B
                    // become "0a1b".
                    result = Files.Where(f => keys.Contains(f.Key.Item1)).Select(f => new XElement(ns + "SerFileInfo",
                        new XElement(ns + "UpdateKey", f.Key.Item1),
                        new XElement(ns + "FileName", f.Key.Item2),
                        new XElement(ns + "MD5", BitConverter.ToString(MD5.Create().ComputeHash(f.Value.Item1)).Replace("-", "").ToLower()),
                        new XElement(ns + "Transparent", f.Value.Item2 ? "true" : "false"))).ToList();
                }
                else
                    result = Convert.ToBase64String(Files[Tuple.Create((string)op.Element(ns + "updateKey"), (string)op.Element(ns + "fileName"))].Item1);
                // Wraps the result as OpResponse/OpResult in the service namespace; a list of
                // SerFileInfo elements becomes child elements, and a string becomes text content.
                var reply = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body",
                    new XElement(ns + (op.Name.LocalName + "Response"), new XElement(ns + (op.Name.LocalName + "Result"), result)))));
                byte[] body = Encoding.UTF8.GetBytes(reply.ToString());
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending GetContext throw, which lets Serve return.
            listener.Stop();
            listener.Close();
        }
    }
}
