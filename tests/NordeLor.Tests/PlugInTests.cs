using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PlugIn;
using Xunit;

namespace NordeLor.Tests
{
    public class PlugInTests
    {
        static OperateQuestion Question()
        {
            string s = OperateQuestion.CreateQuestionString("MChoice", 5, "<p>选出设备</p><IMG src=\"a.jpg\"><IMG src=\"b.jpg\">", "B", "离心泵", "换热器");
            return new OperateQuestion(s, new Bitmap(8, 6), new Bitmap(3, 3)) { Id = 7 };
        }

        [Fact]
        public void OperateQuestion_parses_what_CreateQuestionString_made()
        {
            var q = Question();
            Assert.Equal("MChoice", q.PlugName);
            Assert.Equal(5, q.TypeScore);
            Assert.Equal("<p>选出设备</p><IMG src=\"a.jpg\"><IMG src=\"b.jpg\">", q.Title);
            Assert.Equal("B", q.Answer);
            Assert.Equal(new[] { "离心泵", "换热器" }, q.Options);
            Assert.Equal("<p>选出设备</p><IMG src=\"http://127.0.0.1:5/img.ashx?index=0\"><IMG src=\"http://127.0.0.1:5/img.ashx?index=1\">",
                q.GetTitleDealImg("http://127.0.0.1:5/"));
        }

        [Fact]
        public void OperateQuestion_refuses_a_string_that_is_not_an_operate_question()
        {
            Assert.False(OperateQuestion.IsOperateQuestion("[Q]题目[A]甲[B]乙[K]A"));
            Assert.Throws<ArgumentException>(() => new OperateQuestion("[Q]题目[K]A"));
            Assert.Throws<ArgumentException>(() => Question().QuestionString = "<<PXP>>");
        }

        [Fact]
        public void OperateQuestion_gives_the_picture_of_a_valid_index_only()
        {
            var q = Question();
            Assert.Equal(3, q.ProcessRequest(new NameValueCollection { { "index", "1" } }).Width);
            Assert.Null(q.ProcessRequest(new NameValueCollection { { "index", "2" } }));
            Assert.Null(q.ProcessRequest(new NameValueCollection { { "index", "x" } }));
        }

        [Fact]
        public void Image_listener_serves_the_operate_question_picture()
        {
            SynchronizationContext.SetSynchronizationContext(null); // 监听线程不结束,不让xunit等它
            var listener = new PlugIn.ImageListener1.ImageListener(Question());
            listener.Run();
            Thread.Sleep(300);
            Assert.Equal(404, FormDriver.Status(listener.Url + "img.ashx?index=2"));
            using (var client = new WebClient())
            using (var image = Image.FromStream(new MemoryStream(client.DownloadData(listener.Url + "img.ashx?index=0"))))
                Assert.Equal(8, image.Width);
            listener.Close();
        }

        [Fact]
        public void PlugAnswerFactory_loads_a_plug_in_from_the_PlugIn_folder_or_gives_null()
        {
            var factory = new PlugAnswerFactory();
            Assert.Null(factory.CreatePlugAnswer("ANotThere_1"));
            IPlugAnswer plug = factory.CreatePlugAnswer("AChoice_1");
            var q = Question();
            UserControl panel = plug.GetPanel(q);
            Assert.Equal(2, panel.Controls.Count);
            Assert.Equal("0", plug.Answer("7"));
            ((RadioButton)panel.Controls[1]).Checked = true;
            Assert.Equal("5", plug.Answer("7"));
            Assert.True(File.Exists(Application.StartupPath + "/AChoice_ans7.oly"));
            File.Delete(Application.StartupPath + "/AChoice_ans7.oly");
        }
    }
}
