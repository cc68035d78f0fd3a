// Stand-in for the vendor's web service: the console program and its SOAP 1.1 endpoint.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ObnoTixWebSrvStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: ObnoTixWebSrv.exe <port> <dataFolder>");
                return 2;
            }
            var store = new Store(args[1]);
            var host = new SoapHost(new Service(store), store);
            host.Start(port);
            Console.WriteLine("ObnoTixWebSrv stand-in listening on http://127.0.0.1:" + port + "/ (data: " + store.DataFolder + ")");
            host.Run();
            return 0;
        }
    }

    /// <summary>
    /// Answers every POST to a path ending in ".asmx": the SOAPAction "http://www.obnotix.cn/Op"
    /// names the public method Op of the service object, whose parameters and result are read and
    /// written document/literal wrapped, as the generated proxy sends and expects them.
    /// </summary>
    public class SoapHost
    {
        public const string Ns = "http://www.obnotix.cn";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private class Op
        {
            public MethodInfo Method;
            public XmlSerializer Request, Response;
        }

        private readonly object service, sync;
        private readonly Dictionary<string, Op> ops = new Dictionary<string, Op>();
        private readonly HttpListener listener = new HttpListener();

        /// <param name="sync">Every call runs under a lock on this object.</param>
        public SoapHost(object service, object sync)
        {
            this.service = service;
            this.sync = sync;
            var importer = new XmlReflectionImporter();
            var methods = service.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            var mappings = new List<XmlMapping>();
            foreach (var m in methods)
            {
                var request = m.GetParameters().Select(p => Member(p.Name, p.ParameterType)).ToArray();
                var response = new[] { Member(m.Name + "Result", m.ReturnType) };
                mappings.Add(importer.ImportMembersMapping(m.Name, Ns, request, true));
                mappings.Add(importer.ImportMembersMapping(m.Name + "Response", Ns, response, true));
                // FromMappings finds each serializer by key; by default two operations with the
                // same parameter types would share one.
                mappings[mappings.Count - 2].SetKey(m.Name + ":Request");
                mappings[mappings.Count - 1].SetKey(m.Name + ":Response");
            }
            var serializers = XmlSerializer.FromMappings(mappings.ToArray());
            for (int i = 0; i < methods.Length; i++)
                ops[methods[i].Name] = new Op { Method = methods[i], Request = serializers[2 * i], Response = serializers[2 * i + 1] };
        }

        private static XmlReflectionMember Member(string name, Type type)
        {
            var member = new XmlReflectionMember { MemberName = name, MemberType = type };
            if (type == typeof(byte[]))
                member.XmlAttributes = new XmlAttributes { XmlElements = { new XmlElementAttribute { DataType = "base64Binary" } } };
            return member;
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
        }

        public void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (HttpListenerException) { break; }
                catch (ObjectDisposedException) { break; }
                // Requests are handled one at a time on the thread that called Run, and each call
                // also takes the lock on sync, unlike ASP.NET, which serves requests concurrently.
                Handle(ctx);
            }
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                // Any request other than a POST to an .asmx path gets an empty 404, unlike an
                // ASP.NET .asmx service, which answers a GET with ?WSDL by sending its service
                // description.
                if (ctx.Request.HttpMethod != "POST" || !ctx.Request.Url.AbsolutePath.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
                }
                // Only SOAP 1.1 is understood here, because the operation comes from the
                // SOAPAction header; a SOAP 1.2 request carries no such header, so it ends as an
                // "Unknown operation" fault, whereas ASP.NET .asmx services accept SOAP 1.2 by
                // default.
                string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string name = action.Substring(action.LastIndexOf('/') + 1);
                Op op;
                if (!ops.TryGetValue(name, out op) || action != Ns + "/" + name)
                {
                    Reply(ctx, 500, w => Fault(w, "soap:Client", "Unknown operation: " + action));
                    return;
                }
                object[] args;
                using (var reader = XmlReader.Create(ctx.Request.InputStream))
                {
                    reader.MoveToContent();
                    reader.ReadStartElement("Envelope", SoapNs);
                    reader.MoveToContent();
                    if (reader.LocalName == "Header" && reader.NamespaceURI == SoapNs)
                    {
                        reader.Skip();
                        reader.MoveToContent();
                    }
                    reader.ReadStartElement("Body", SoapNs);
                    reader.MoveToContent();
                    args = (object[])op.Request.Deserialize(reader);
                }
                object result;
                lock (sync)
                    result = op.Method.Invoke(service, args);
                Reply(ctx, 200, w => op.Response.Serialize(w, new[] { result }));
            }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                Console.WriteLine("fault: " + ex);
                try { Reply(ctx, 500, w => Fault(w, "soap:Server", ex.Message)); }
                catch (Exception) { }
            }
        }

        private static void Fault(XmlWriter w, string code, string text)
        {
            w.WriteStartElement("soap", "Fault", SoapNs);
            w.WriteElementString("faultcode", code);
            w.WriteElementString("faultstring", text);
            w.WriteEndElement();
        }

        private static void Reply(HttpListenerContext ctx, int status, Action<XmlWriter> body)
        {
            var buffer = new MemoryStream();
            using (var w = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XmlSchema.InstanceNamespace);
                w.WriteAttributeString("xmlns", "xsd", null, XmlSchema.Namespace);
                w.WriteStartElement("soap", "Body", SoapNs);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = buffer.Length;
            buffer.WriteTo(ctx.Response.OutputStream);
            ctx.Response.Close();
        }
    }
}
