using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using StandIn;
using Xunit;

namespace NordeLor.Tests
{
    /// <summary>
    /// 激活检查之后:主窗口、形成性考核与考试、实训练习
    /// </summary>
    [Collection("server")]
    public class ExamTests
    {
        readonly PlatformService server;

        public ExamTests(StandInServerFixture fixture)
        {
            server = fixture.Server.Service;
        }

        DataRow ServerUser(string name)
        {
            return server.Data.Tables["user"].Rows.Cast<DataRow>().First(r => r["username"].ToString() == name);
        }

        static Form Host()
        {
            var host = new Form { IsMdiContainer = true, Size = new Size(900, 700) };
            var menu = new MenuStrip();
            host.Controls.Add(menu);
            host.MainMenuStrip = menu;
            host.Show();
            return host;
        }

        [Fact]
        public void Main_window_shows_the_version_checks_the_certificate_and_asks_before_closing()
        {
            FormDriver.LogIn("student1");
            ServerUser("student1")["applied"] = "";
            using (var driver = new FormDriver())
            {
                var main = new WinElroNor();
                main.Show();
                Assert.True(FormDriver.Pump(() => main.MdiChildren.OfType<frmCertificate>().Any()));
                Assert.True(driver.Said("需申请证书请点击“证书查询”按钮"));
                Assert.Equal(frmLogin.Version, FormDriver.Get<Label>(main, "label1").Text);

                FormDriver.Call(main, "形成性考核ToolStripMenuItem_Click", null, null);
                Assert.True(FormDriver.Pump(() => main.MdiChildren.OfType<ExamList>().Any(f => f.Visible)));

                // 考试中进入论坛:确认后考试窗口随之关闭
                ExamDetail.examForm = true;
                FormDriver.Call(main, "论坛ToolStripMenuItem_Click", null, null);
                Assert.True(driver.Said("正在考试中,您确认退出吗?"));
                Assert.Empty(main.MdiChildren);

                driver.Accept = false;
                main.Close();
                Assert.True(driver.Said("您确认退出职业技能实训平台单机版吗？"));
                Assert.False(main.IsDisposed);
                main.Hide();
            }
        }

        [Fact]
        public void Exam_downloads_the_module_shows_each_kind_of_question_and_saves_the_score()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                Form host = Host();
                var list = new ExamList { MdiParent = host };
                WinElroNor.examlist = list;
                list.Show();
                var grid = FormDriver.Get<DataGridView>(list, "gv_ExamList");
                Assert.True(FormDriver.Pump(() => grid.Rows.Count == 2));    // 计时器加载模块列表
                Assert.Equal("开始考试", grid[3, 0].Value);

                Control.CheckForIllegalCrossThreadCalls = true;             // 下载线程不碰界面控件
                try
                {
                    FormDriver.Call(list, "gv_ExamList_CellClick", grid, new DataGridViewCellEventArgs(3, 0));
                    Assert.True(FormDriver.Pump(() => host.MdiChildren.OfType<ExamDetail>().Any(f => f.Visible)));
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                Assert.False(driver.Said("未知错误"));
                Assert.True(File.Exists(Application.StartupPath + "/PlugIn/AChoice_1.dll"));
                ExamDetail exam = host.MdiChildren.OfType<ExamDetail>().First();
                TreeView tree = FormDriver.Get<TreeView>(exam, "lvQuestion");
                Panel panel = FormDriver.Get<Panel>(exam, "pldanxuan");
                Assert.Equal(new[] { 1, 1, 1, 1 }, tree.Nodes.Cast<TreeNode>().Select(n => n.Nodes.Count));
                Assert.Equal("60分钟", FormDriver.Get<Label>(exam, "lb_ExamTime").Text);

                ((RadioButton)panel.Controls["rdo1"]).Checked = true;          // 单选题 A
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                ((CheckBox)panel.Controls["ck1"]).Checked = true;              // 多选题 ABD
                ((CheckBox)panel.Controls["ck2"]).Checked = true;
                ((CheckBox)panel.Controls["ck4"]).Checked = true;
                tree.SelectedNode = tree.Nodes[2].Nodes[0];
                ((RadioButton)panel.Controls["rdo2"]).Checked = true;          // 判断题 答错
                tree.SelectedNode = tree.Nodes[3].Nodes[0];

                // 操作题:插件面板和图片监听器提供的图片
                PlugIn.ImageListener1.ImageListener listener = FormDriver.Get<PlugIn.ImageListener1.ImageListener>(exam, "listener");
                using (var client = new WebClient())
                using (var image = Image.FromStream(new MemoryStream(client.DownloadData(listener.Url + "img.ashx?index=0"))))
                    Assert.Equal(160, image.Width);
                UserControl plug = panel.Controls.OfType<UserControl>().Single();
                ((RadioButton)plug.Controls[1]).Checked = true;                // 操作题 B
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.True(File.Exists(Application.StartupPath + "/AChoice_ans5001.oly"));
                Assert.Equal("第1题(已完成)", tree.Nodes[3].Nodes[0].Text);

                FormDriver.Call(exam, "Btn_Submit_Click", null, null);
                Assert.True(driver.Said("请确认所有的题目已完成再退出考试"));
                Assert.Equal("8", ExamList.ScoreDic["101"]);
                Assert.Equal("8", LoginWaitting.UserInfo.XcxScore["101"]);
                Assert.False(ExamDetail.examForm);

                // 上传答案在激活检查之后
                ExamList shown = host.MdiChildren.OfType<ExamList>().First(f => f.Visible);
                shown.listBind();
                FormDriver.Call(shown, "gv_ExamList_CellClick", null, new DataGridViewCellEventArgs(4, 0));
                Assert.True(driver.Said("激活码尚未激活不能上传成绩！"));
                Assert.Equal("", Factory.Factory.GetUserModuleAnswer("1", "101"));

                // 同一个列表再下载另一个模块,进度条从头计起
                FormDriver.Call(list, "gv_ExamList_CellClick", grid, new DataGridViewCellEventArgs(3, 1));
                Assert.True(FormDriver.Pump(() => host.MdiChildren.OfType<ExamDetail>().Any(f => f.Visible)));
                Assert.False(driver.Said("未知错误"));
                host.Dispose();
            }
        }

        ExamList OpenList(Form host)
        {
            var list = new ExamList { MdiParent = host };
            WinElroNor.examlist = list;
            list.Show();
            Assert.True(FormDriver.Pump(() => FormDriver.Get<DataGridView>(list, "gv_ExamList").Rows.Count == 2));
            return list;
        }

        [Fact]
        public void Exam_time_up_keeps_the_answer_and_a_missing_module_file_ends_the_exam()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                Form host = Host();
                ExamList list = OpenList(host);
                FormDriver.Call(list, "gv_ExamList_CellClick", null, new DataGridViewCellEventArgs(3, 0));
                Assert.True(FormDriver.Pump(() => host.MdiChildren.OfType<ExamDetail>().Any(f => f.Visible)));
                ExamDetail exam = host.MdiChildren.OfType<ExamDetail>().First();
                ((RadioButton)FormDriver.Get<Panel>(exam, "pldanxuan").Controls["rdo1"]).Checked = true;   // 单选题 A,还在这道题上
                var listener = FormDriver.Get<PlugIn.ImageListener1.ImageListener>(exam, "listener");

                // 时间到:保存这道题,关闭图片监听,回到新的模块列表
                WinElroNor.examlist = null;
                typeof(ExamDetail).GetField("minute", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(exam, 0);
                typeof(ExamDetail).GetField("second", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(exam, 0);
                FormDriver.Call(exam, "tmExam_Tick", null, EventArgs.Empty);
                Assert.True(driver.Said("考试时间已到！"));
                Assert.Equal("true", Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString["101"])["1001"]);
                Assert.True(WinElroNor.examlist.Visible);
                Assert.False(ExamDetail.examForm);
                Assert.Throws<WebException>(() => FormDriver.Status(listener.Url + "img.ashx?index=0"));

                // 题目文件不在了:不用上一场考试的题目,回到列表
                ExamDetail.edmodulepath = Application.StartupPath + "\\student1\\exam\\999.oly";
                ExamDetail.operatemodulePath = "";
                var again = new ExamDetail { MdiParent = host };
                again.Show();
                Assert.True(driver.Said("文件不存在,请重新开始考试！"));
                Assert.True(FormDriver.Pump(() => again.IsDisposed));
                Assert.False(ExamDetail.examForm);
                host.Dispose();
            }
        }

        [Fact]
        public void Exam_download_that_fails_leaves_no_module_file_and_gives_the_menu_back()
        {
            FormDriver.LogIn("student1");
            string file = Application.StartupPath + "/student1/exam/102.oly";
            using (var driver = new FormDriver())
            {
                Form host = Host();
                ExamList list = OpenList(host);
                server.Data.Tables["operate"].TableName = "broken";          // 取不到操作题
                try
                {
                    FormDriver.Call(list, "gv_ExamList_CellClick", null, new DataGridViewCellEventArgs(3, 1));
                    Assert.True(FormDriver.Pump(() => driver.Said("未知错误，请检查网络状况是否正常！") && host.MainMenuStrip.Enabled));
                    Assert.False(File.Exists(file));
                }
                finally
                {
                    server.Data.Tables["broken"].TableName = "operate";
                }

                var rows = server.Data.Tables["question"].Rows.Cast<DataRow>().Where(r => r["moduleid"].ToString() == "102").ToList();
                rows.ForEach(r => r["moduleid"] = "9102");                   // 模块没有题目
                try
                {
                    FormDriver.Call(list, "gv_ExamList_CellClick", null, new DataGridViewCellEventArgs(3, 1));
                    Assert.True(FormDriver.Pump(() => driver.Said("该模块暂无题目,请联系管理员!") && host.MainMenuStrip.Enabled));
                    Assert.False(File.Exists(file));
                }
                finally
                {
                    rows.ForEach(r => r["moduleid"] = "102");
                }
                host.Dispose();
            }
        }

        [Fact]
        public void Practice_checks_each_answer_and_keeps_the_progress()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                Form host = Host();
                var modules = new frmModuleList { MdiParent = host };
                modules.Show();
                var grid = FormDriver.Get<DataGridView>(modules, "gvModule");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("4", grid[2, 0].Value.ToString());

                // 操作题没有下载下来:不留下题目文件,再点时重新下载
                server.Data.Tables["operate"].TableName = "broken";
                try
                {
                    FormDriver.Call(modules, "gvModule_CellClick", grid, new DataGridViewCellEventArgs(4, 0));
                    Assert.True(driver.Said("未知错误，请检查网络状况是否正常！"));
                    Assert.False(File.Exists(FormDriver.Get<string>(modules, "folder") + "201.oly"));
                }
                finally
                {
                    server.Data.Tables["broken"].TableName = "operate";
                }

                FormDriver.Call(modules, "gvModule_CellClick", grid, new DataGridViewCellEventArgs(4, 0));
                QuestionList questions = host.MdiChildren.OfType<QuestionList>().Single(f => f.Visible);
                var rows = FormDriver.Get<DataGridView>(questions, "gvQuestion");
                Assert.Equal(new[] { "单选题", "多选题", "判断题", "操作题" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));

                FormDriver.Call(questions, "gvQuestion_CellClick", rows, new DataGridViewCellEventArgs(4, 0));
                QuestionDetail detail = host.MdiChildren.OfType<QuestionDetail>().Single(f => f.Visible);
                FormDriver.Get<Button>(detail, "btnNext").PerformClick();
                Assert.True(driver.Said("请选择答案！"));
                FormDriver.Get<RadioButton>(detail, "rbtn1").Checked = true;
                FormDriver.Get<Button>(detail, "btnNext").PerformClick();
                Assert.True(driver.Said("您的回答错误!正确答案为:“A”"));
                FormDriver.Get<RadioButton>(detail, "rbtb0").Checked = true;
                FormDriver.Get<Button>(detail, "btnNext").PerformClick();

                Assert.Equal("4|25|2001:true", frmModuleList.dt.Rows[0]["Answer"]);
                Assert.Equal("4|25|2001:true", LoginWaitting.UserInfo.SxScore["201"]);

                // 多选题、判断题答对后到操作题:图片监听器提供题目里的图片
                var multiple = FormDriver.Get<CheckedListBox>(detail, "chkblMult");
                for (int i = 0; i < 3; i++) multiple.SetItemChecked(i, true);
                FormDriver.Get<Button>(detail, "btnNext").PerformClick();
                FormDriver.Get<RadioButton>(detail, "rbtb0").Checked = true;
                FormDriver.Get<Button>(detail, "btnNext").PerformClick();
                PlugIn.ImageListener1.ImageListener listener = FormDriver.Get<PlugIn.ImageListener1.ImageListener>(detail, "listener");
                using (var client = new WebClient())
                using (var image = Image.FromStream(new MemoryStream(client.DownloadData(listener.Url + "img.ashx?index=0"))))
                    Assert.Equal(160, image.Width);
                host.Dispose();
            }
        }

        [Fact]
        public void Practice_single_choice_with_six_options_after_a_multiple_choice_needs_an_answer()
        {
            FormDriver.LogIn("student1");
            DataTable table = server.Data.Tables["question"];
            var added = new[]
            {
                table.Rows.Add("2005", "202", "[Q]下列属于压力单位的有[A]帕斯卡[B]巴[C]米[K]AB"),
                table.Rows.Add("2006", "202", "[Q]下列仪表中用于测量液位的是[A]压力表[B]温度计[C]流量计[D]转速表[E]电流表[F]液位计[K]F"),
                table.Rows.Add("2007", "202", "[Q]压力表用于测量压力。[A]正确[B]错误[K]A"),
            };
            try
            {
                using (var driver = new FormDriver())
                {
                    Form host = Host();
                    var modules = new frmModuleList { MdiParent = host };
                    modules.Show();
                    var grid = FormDriver.Get<DataGridView>(modules, "gvModule");
                    FormDriver.Call(modules, "gvModule_CellClick", grid, new DataGridViewCellEventArgs(4, 1));
                    QuestionList questions = host.MdiChildren.OfType<QuestionList>().Single(f => f.Visible);
                    FormDriver.Call(questions, "gvQuestion_CellClick", FormDriver.Get<DataGridView>(questions, "gvQuestion"), new DataGridViewCellEventArgs(4, 0));
                    QuestionDetail detail = host.MdiChildren.OfType<QuestionDetail>().Single(f => f.Visible);
                    FormDriver.Get<RadioButton>(detail, "rbtb0").Checked = true;
                    FormDriver.Get<Button>(detail, "btnNext").PerformClick();
                    var multiple = FormDriver.Get<CheckedListBox>(detail, "chkblMult");
                    multiple.SetItemChecked(0, true);
                    multiple.SetItemChecked(1, true);
                    FormDriver.Get<Button>(detail, "btnNext").PerformClick();

                    FormDriver.Get<Button>(detail, "btnNext").PerformClick();      // 六个选项的单选题,还没有选
                    Assert.True(driver.Said("请选择答案！"));
                    Assert.StartsWith("第3题", FormDriver.Get<TextBox>(detail, "txtBoxSp").Text);
                    FormDriver.Get<RadioButton>(detail, "rbtn5").Checked = true;
                    FormDriver.Get<Button>(detail, "btnNext").PerformClick();
                    Assert.StartsWith("第4题", FormDriver.Get<TextBox>(detail, "txtBoxSp").Text);
                    host.Dispose();
                }
            }
            finally
            {
                foreach (DataRow row in added)
                    table.Rows.Remove(row);
            }
        }
    }
}
