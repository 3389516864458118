// 替身(stand-in): 平台服务器。代替真实平台上的 WebServiceForEight 与 QuestionWebService 两个 SOAP 服务、
// 合作方页面 Return.asp、课程门户页面 getuserinfo.asp、辅导资料、论坛与新版本下载地址,只在 127.0.0.1 上监听。
// 数据来自同目录的 seed.xml,运行期间写入的数据保存在内存中。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace StandIn
{
    public class PlatformServer
    {
        const string Ns = "http://tempuri.org/";
        readonly HttpListener listener = new HttpListener();
        readonly PlatformService service;

        public PlatformServer(int port, string folder)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            service = new PlatformService(folder, string.Format("http://127.0.0.1:{0}/", port));
        }

        public PlatformService Service { get { return service; } }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18088;
            var server = new PlatformServer(port, AppDomain.CurrentDomain.BaseDirectory);
            server.Start();
            Console.WriteLine("平台服务器替身已启动: http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                byte[] bytes;
                if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                {
                    int status;
                    bytes = Encoding.UTF8.GetBytes(Soap(body, out status));
                    response.StatusCode = status;
                    response.ContentType = "text/xml; charset=utf-8";
                }
                else
                {
                    string contentType;
                    bytes = service.Page(path, body, out contentType);
                    if (bytes == null)
                    {
                        response.StatusCode = 404;
                        bytes = new byte[0];
                    }
                    response.ContentType = contentType;
                }
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                service.Log("错误: " + ex.Message);
            }
            finally
            {
                response.Close();
            }
        }

        string Soap(string body, out int status)
        {
            var doc = new XmlDocument();
            doc.LoadXml(body);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            var call = doc.SelectSingleNode("//soap:Body/*", ns) as XmlElement;
            MethodInfo method = call == null ? null : typeof(PlatformService).GetMethod(call.LocalName);
            try
            {
                if (method == null)
                    throw new InvalidOperationException("服务器无法识别的操作");
                var args = method.GetParameters().Select(p =>
                {
                    var node = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == p.Name);
                    if (node == null)
                        return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
                    var serializer = new XmlSerializer(p.ParameterType, new XmlRootAttribute(p.Name) { Namespace = Ns });
                    using (var reader = new XmlNodeReader(node))
                        return serializer.Deserialize(reader);
                }).ToArray();
                object result;
                lock (service)
                    result = method.Invoke(service, args);
                var sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
                sb.AppendFormat("<{0}Response xmlns=\"{1}\">", method.Name, Ns);
                if (method.ReturnType != typeof(void) && result != null)
                {
                    var serializer = new XmlSerializer(method.ReturnType, new XmlRootAttribute(method.Name + "Result") { Namespace = Ns });
                    var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
                    using (var writer = XmlWriter.Create(sb, settings))
                        serializer.Serialize(writer, result);
                }
                sb.AppendFormat("</{0}Response></soap:Body></soap:Envelope>", method.Name);
                status = 200;
                return sb.ToString();
            }
            catch (Exception ex)
            {
                var error = ex is TargetInvocationException ? ex.InnerException : ex;
                status = 500;
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                    + SecurityElementEscape(error.Message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
            }
        }

        static string SecurityElementEscape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
