/*
 * Sets up an HTTP listener on the loopback address with a random port, builds its URL from IP and
 * Port, and adds that URL to the prefixes before passing control to the base Run.
 */
namespace PlugIn.ImageListener1
{
    /// <summary>
    /// 简易的Http监听器，并随机选取端口
    /// </summary>
    public class SampleListener:Listener
    {
        /// <summary>
        /// 初始化监听器，指定随机端口为5万~6万
        /// </summary>
        public SampleListener()
            : base()
        {
            int maxPort = 60000;//最大端口
            int minPort = 50000;//最小端口

            System.Random r = new System.Random();
            // Next excludes its upper bound, so the port is from 50000 to 59999 and never 60000.
            Port = r.Next(minPort, maxPort);

            IP = "127.0.0.1";
        }
        private void Check()
        {
            if (string.IsNullOrEmpty(IP))
            {
                throw new System.Exception("IP属性没有设置");
            }
        }
        /// <summary>
        /// 监听器IP地址，如本项目为127.0.0.1
        /// </summary>
        private string ip;

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// 监听器端口
        /// </summary>
        private int port;

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// 监听器Http地址，如http://127.0.0.1:5234/
        /// </summary>
        public string Url
        {
            get
            {
                // Throws if IP was set to null or empty, so no URL without a host is returned.
                Check();
                return string.Format("http://{0}:{1}/", IP, Port);
            }
        }

        /// <summary>
        /// 运行监听器
        /// </summary>
        public override void Run()
        {
            // The URL is added before base.Run is called, and an empty IP throws here through Url.
            Prefixs.Add(Url);
            //启动监听器
            base.Run();
        }
    }
}
