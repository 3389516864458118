using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Belvezo.Utility.Collection;
using Belvezo.Utility.Data;
using Belvezo.Utility.DesignPattern;
using Belvezo.Utility.Net.Server;
using Belvezo.Utility.Net.Socket;
using Belvezo.Utility.Security.Files;
using Belvezo.Utility.Security.Text;
using Belvezo.Utility.Serialization.Binary;
using Belvezo.Utility.Serialization.Byte;
using Belvezo.Utility.Serialization.String;
using Belvezo.Utility.Text;
using Xunit;
using XmlSerializer = Belvezo.Utility.Serialization.Xml.XmlSerializer;

namespace NordeLor.Tests
{
    public class BelvezoUtilityTests
    {
        public class Note
        {
            public string Title { get; set; }
            public int Count { get; set; }
        }

        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "nordelor-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void Serializers_round_trip_and_bad_input_gives_null()
        {
            string xml = Temp("note.xml");
            XmlSerializer.SaveFile(new Note { Title = "通知", Count = 3 }, xml);
            Assert.Equal("通知", XmlSerializer.XmlLoad<Note>(xml).Title);
            Assert.Null(XmlSerializer.LoadFile(typeof(Note), xml + ".missing"));

            string bin = Temp("list.bin");
            BinarySerializer.SaveFile(new List<string> { "a", "b" }, bin);
            Assert.Equal(new[] { "a", "b" }, BinarySerializer.LoadBinary<List<string>>(bin));
            Assert.Null(BinarySerializer.LoadFile(bin + ".missing"));

            byte[] bytes = new Dictionary<string, string> { { "k", "v" } }.SaveBytes();
            Assert.Equal("v", ByteSerializer.LoadBytes<Dictionary<string, string>>(bytes)["k"]);
            Assert.Null(ByteSerializer.LoadBytes<Dictionary<string, string>>(new byte[] { 1, 2, 3 }));

            string text = new List<int> { 7 }.SaveString();
            Assert.Equal(7, StringSeralizer.DeString<List<int>>(text)[0]);
        }

        [Fact]
        public void EnFile_and_DeFile_restore_the_content_and_a_missing_file_throws()
        {
            string path = Temp("secret.txt");
            File.WriteAllText(path, "职业技能实训平台");
            var file = new FileInfo(path);
            Assert.True(file.EnFile("key"));
            Assert.NotEqual("职业技能实训平台", File.ReadAllText(path));
            Assert.True(file.DeFile("key"));
            Assert.Equal("职业技能实训平台", File.ReadAllText(path));
            Assert.Throws<FileNotFoundException>(() => new FileInfo(path + ".missing").EnFile("key"));
            Assert.Throws<FileNotFoundException>(() => new FileInfo(path + ".missing").DeFile("key"));
            for (int i = 0; i < 4; i++)
                Assert.DoesNotContain("?", Belvezo.Utility.Security.Files.FileSecurity.CreatKey());
        }

        [Fact]
        public void Zip_and_UnZip_a_folder_with_its_name_and_a_password()
        {
            string zip = Temp("pack.zip");
            string source = Path.Combine(Path.GetDirectoryName(zip), "student1");
            Directory.CreateDirectory(Path.Combine(source, "User"));
            File.WriteAllText(Path.Combine(source, "User", "User.oly"), "data");
            Assert.True(new DirectoryInfo(source).Zip(zip, "pwd"));

            string target = Path.GetDirectoryName(Temp("x"));
            Assert.False(new FileInfo(zip).UnZip(target, "wrong"));
            Assert.True(new FileInfo(zip).UnZip(target, "pwd"));
            Assert.Equal("data", File.ReadAllText(Path.Combine(target, "student1", "User", "User.oly")));

            var created = new ZipFileInfo(Temp("new.zip"));
            created.Create();
            File.WriteAllText(created.ZipPath, "x");
            Assert.False(ZipHelper.Zip(source + "-missing", zip, null));
            Assert.False(ZipHelper.UnZip(zip + ".missing", target, null));
        }

        [Fact]
        public void EncryptDES_round_trips_and_DecryptDES_returns_input_that_is_not_cipher_text()
        {
            string cipher = "化工<IMG src=\"a.jpg\">".EncryptDES();
            Assert.NotEqual("化工<IMG src=\"a.jpg\">", cipher);
            Assert.Equal("化工<IMG src=\"a.jpg\">", cipher.DecryptDES());
            Assert.Equal("not base64!", "not base64!".DecryptDES());
        }

        [Fact]
        public void String_helpers_convert_trim_and_match()
        {
            Assert.Equal("12", "10".AddInt(2));
            Assert.Equal(2.5, Convert.ToDouble("2".AddDouble(0.5)));
            Assert.Throws<FormatException>(() => "abc".ToInt());
            Assert.Throws<FormatException>(() => "abc".ToDouble());
            Assert.Equal("b", "a=1,c=2".Replace("a=1", "a=b").ToDictionary(',', '=')["a"]);
            Assert.Equal(new[] { "a" }, "a=1,".ToDictionary(',', '=').Keys);
            Assert.Throws<FormatException>(() => "a1,c2".ToDictionary(',', '='));
            Assert.Throws<FormatException>(() => "a=1,c2".ToDictionary(',', '='));
            Assert.Equal("Choice", "<<PChoiceP>>".TrimStart("<<P").TrimEnd("P>>"));
            Assert.Equal("abc", "abc".TrimEnd("x"));
            Assert.Throws<ArgumentNullException>(() => "abc".TrimStart((string)null));
            Assert.True("13800000001".IsMatch(@"^1\d{10}$"));
            Assert.Equal("ac", "a1c2".Remove(@"\d"));
            Assert.Equal(new[] { "<IMG a>", "<IMG b>" }, "x<IMG a>y<IMG b>".Matchs("<IMG[^>]+>"));
            Assert.Equal("12345678", Belvezo.Utility.Utils.GetSubString("1234567890", 8, ""));
            Assert.Equal("123", Belvezo.Utility.Utils.GetSubString("123", 8, "..."));
        }

        [Fact]
        public void Collection_helpers_add_without_repeats_cover_remove_and_select()
        {
            var list = new List<string> { "a" };
            list.AddNoRepeate("a");
            list.AddRangeNoRepeate(new[] { "a", "b", "b" });
            Assert.Equal(new[] { "a", "b" }, list);
            list.AddOrCover("B", StringComparer.OrdinalIgnoreCase);
            Assert.Equal(new[] { "a", "B" }, list);
            ((ICollection<string>)list).Remove(p => p == "a");
            Assert.Equal(new[] { "B" }, list);

            var numbers = Enumerable.Range(0, 20).ToList();
            var picked = numbers.RandomSelect(50, p => p % 2 == 0);
            Assert.All(picked, p => Assert.Equal(0, p % 2));
            Assert.Equal(10, picked.Count);
            Assert.Equal(picked.Count, picked.Distinct().Count());
            Assert.Equal(20, numbers.RandomSelect(20).Distinct().Count());

            var seen = new List<int>();
            new[] { 1, 2 }.ForEach(seen.Add);
            Assert.Equal(new[] { 1, 2 }, seen);
            Assert.Equal("1:true;2:true,false", new Dictionary<string, string> { { "1", "true" }, { "2", "true,false" } }.ToListString(';', ':'));
        }

        [Fact]
        public void Listener_hands_each_request_to_ProcessRequest()
        {
            SynchronizationContext.SetSynchronizationContext(null); // 监听线程不结束,不让xunit等它
            var listener = new SampleListener();
            var done = new ManualResetEvent(false);
            string path = null;
            listener.ProcessRequest += (s, e) =>
            {
                path = e.ListenerContext.Request.Url.AbsolutePath;
                e.ListenerContext.Response.Close();
                done.Set();
            };
            listener.Run();
            Thread.Sleep(300);
            using (var client = new WebClient())
                client.DownloadData(listener.Url + "hello");
            Assert.True(done.WaitOne(5000));
            Assert.Equal("/hello", path);
            listener.Close();
            Thread.Sleep(300);
            Assert.Throws<WebException>(() => FormDriver.Status(listener.Url + "hello"));
        }

        class Red : IContentHandler<Image>
        {
            public Image ProcessRequest(System.Collections.Specialized.NameValueCollection queryString)
            {
                if (queryString["index"] != "0")
                    return null;
                var bitmap = new Bitmap(4, 4);
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
                return bitmap;
            }
        }

        [Fact]
        public void ImageListener_serves_the_handler_image_as_jpeg_and_needs_a_handler()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            var listener = new ImageListener();
            listener.Run();
            Thread.Sleep(300);
            FormDriver.Status(listener.Url + "img.ashx?index=0"); // 还没有ImageHandler:这个请求出错,监听继续
            listener.ImageHandler = new Red();
            Assert.Equal(404, FormDriver.Status(listener.Url + "img.ashx?index=1"));
            using (var client = new WebClient())
            {
                byte[] data = client.DownloadData(listener.Url + "img.ashx?index=0");
                Assert.Equal("image/jpeg", client.ResponseHeaders["Content-Type"]);
                using (var image = Image.FromStream(new MemoryStream(data)))
                    Assert.Equal(4, image.Width);
            }
            listener.Close();
            Assert.Throws<Exception>(() => new ImageListener().OnProcesRequest(new HttpListenerContexEventArgs()));
        }

        [Fact]
        public void SingletonProvider_BoxValue_and_SocketHelper()
        {
            Assert.Same(SingletonProvider<List<int>>.GetInstance(), SingletonProvider<List<int>>.GetInstance());

            BoxValue<int> box = 5;
            int value = box;
            Assert.Equal(5, value);
            box.FromValue(6);
            Assert.Equal(6, box.ToValue());

            var server = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            Assert.False(SocketHelper.IsValidPort(port));
            server.Stop();
        }
    }
}
