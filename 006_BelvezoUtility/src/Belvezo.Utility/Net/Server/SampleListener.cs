using System;

namespace Belvezo.Utility.Net.Server
{
    public class SampleListener:Listener
    {
        public SampleListener()
        {
            var maxPort = 60000;
            var minPort = 50000;
            var random = new Random();
            // Random.Next excludes its upper bound, so the port falls between 50000 and 59999.
            Port = random.Next(minPort, maxPort);
            // Keeps redrawing until IsValidPort accepts the port.
            while (!Belvezo.Utility.Net.Socket.SocketHelper.IsValidPort(Port))
            {
                Port = random.Next(minPort, maxPort);
            }
            IP = "127.0.0.1";
        }
        public override void Run()
        {
            Prefixs.Add(Url);
            base.Run();
        }
        public string Url
        {
            get
            {
                Check();
                return string.Format("http://{0}:{1}/", IP, Port);
            }
        }
        public int Port
        {
            get;
            set;
        }
        public string IP
        {
            get;
            set;
        }

        /// <summary>
        /// Throws when IP is null or empty, so Url never builds a URL without a host.
        /// </summary>
        private void Check()
        {
            if (string.IsNullOrEmpty(IP))
                throw new Exception("IP属性没有设置");
        }
    }
}
