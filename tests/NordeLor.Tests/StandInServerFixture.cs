using System;
using StandIn;
using Xunit;

namespace NordeLor.Tests
{
    /// <summary>
    /// 在测试进程内启动平台服务器替身(127.0.0.1:18088),供经由 Service 代理的测试使用
    /// </summary>
    public class StandInServerFixture : IDisposable
    {
        public PlatformServer Server { get; private set; }

        public StandInServerFixture()
        {
            Server = new PlatformServer(18088, AppDomain.CurrentDomain.BaseDirectory);
            Server.Start();
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<StandInServerFixture>
    {
    }
}
