using System;
using System.IO;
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
            // 程序的ResetAll会删除程序目录下的.xml文件,替身的数据放在子目录中
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(bin, "StandInServer");
            Directory.CreateDirectory(Path.Combine(folder, "PlugIn"));
            if (File.Exists(Path.Combine(bin, "seed.xml")))
                File.Copy(Path.Combine(bin, "seed.xml"), Path.Combine(folder, "seed.xml"), true);
            File.Copy(Path.Combine(bin, "PlugIn", "AChoice_1.dll"), Path.Combine(folder, "PlugIn", "AChoice_1.dll"), true);
            Server = new PlatformServer(18088, folder);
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
