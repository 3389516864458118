using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model;
using StandIn;
using Xunit;

namespace NordeLor.Tests
{
    /// <summary>
    /// 主窗口菜单打开的其他界面
    /// </summary>
    [Collection("server")]
    public class ScreenTests
    {
        readonly PlatformService server;

        public ScreenTests(StandInServerFixture fixture)
        {
            server = fixture.Server.Service;
        }

        DataRow ServerUser(string name)
        {
            return server.Data.Tables["user"].Rows.Cast<DataRow>().First(r => r["username"].ToString() == name);
        }

        [Fact]
        public void Certificate_shows_the_offer_then_applies_and_then_shows_the_applied_certificate()
        {
            FormDriver.LogIn("student1");
            ServerUser("student1")["applied"] = "";
            using (var driver = new FormDriver())
            {
                Assert.IsType<frmCertificate>(new frmCerWaitting().LoadCertificate());
                Assert.Equal("False", frmCerWaitting.DtCerInfo.Rows[0]["IsShengQing"].ToString());
                Assert.Equal("300", frmCerWaitting.DtCerInfo.Rows[0]["price"]);

                var apply = new frmShengqingYes();
                apply.Show();
                Assert.True(apply.Apply());
                Assert.Equal("1", ServerUser("student1")["applied"]);

                Assert.IsType<frmCertificateInfo>(new frmCerWaitting().LoadCertificate());
                var saved = (DataTable)BinarySerializer.BinaryLoad(Application.StartupPath + "\\student1\\CertificateInfo\\Certificate .oly");
                Assert.Equal("True", saved.Rows[0]["IsShengQing"].ToString());
            }
            ServerUser("student1")["applied"] = "";
        }

        [Fact]
        public void No_certificate_saves_the_new_direction()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var no = new frmShengqingNo();
                no.Show();
                Assert.True(no.SaveDirection());
                Assert.Equal("化学检验工", LoginWaitting.newuser.Direction);
                Assert.Equal("142", LoginWaitting.listStudent[16]);
                Assert.Equal("142", ServerUser("student1")["subjectid"].ToString());
                Assert.Equal("142", ((UserNew)BinarySerializer.BinaryLoad(LoginWaitting.UserFilePath)).UserInfoNew[16]);
            }
            ServerUser("student1")["subjectid"] = "112";
            ServerUser("student1")["direction"] = "化工总控工";
        }

        [Fact]
        public void Notices_list_and_show_the_chosen_one()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var form = new frmNoticeWaitting();
                form.Show();
                Assert.StartsWith("欢迎", FormDriver.Get<Label>(form, "lblMain").Text);
                var grid = FormDriver.Get<DataGridView>(form, "gvNotice");
                Assert.Equal(2, grid.Rows.Count);
                FormDriver.Call(form, "gvNotice_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
                Assert.StartsWith("证书申请说明", FormDriver.Get<TextBox>(form, "txtContext").Text);
            }
        }

        [Fact]
        public void Score_sheet_names_each_module_with_its_local_and_platform_score()
        {
            FormDriver.LogIn("student1");
            LoginWaitting.UserInfo.XcxScore = new Dictionary<string, string> { { "101", "8" } };
            LoginWaitting.UserInfo.XcxScoreStringWeb = new Dictionary<string, string> { { "102", "60" } };
            using (var driver = new FormDriver())
            {
                var form = new XcxScore();
                form.Show();
                List<ModuleList> scores = form.GetScores();
                Assert.Equal(new[] { "化工基础", "化工安全" }, scores.Select(s => s.ModuleName));
                Assert.Equal(new[] { "8", "0" }, scores.Select(s => s.LocalScore));
                Assert.Equal(new[] { "未上传", "60" }, scores.Select(s => s.NetScore));
            }
        }

        [Fact]
        public void Guidance_documents_are_listed_and_fetched()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var form = new FormPDF();
                form.Show();
                Assert.Equal(2, FormDriver.Get<DataGridView>(form, "gvPDF").Rows.Count);
                string path = form.DownloadPDF(1);
                Assert.EndsWith("guide2.pdf", path);
                Assert.StartsWith("%PDF", File.ReadAllText(path));
            }
        }

        [Fact]
        public void Password_change_refuses_empty_fields_and_a_wrong_old_password()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var form = new FrmUserInfo();
                form.Show();
                Assert.Equal("密码不能为空！", form.ChangePassword("", "abc123", "abc123"));
                Assert.Equal("两次输入的新密码不一致！", form.ChangePassword("123456", "abc123", "abc124"));
                Assert.Equal("原密码错误！", form.ChangePassword("000000", "abc123", "abc123"));
                Assert.Equal("密码修改成功！", form.ChangePassword("123456", "abc123", "abc123"));
                Assert.Equal("e99a18c428cb38d5f260853678922e03", ServerUser("student1")["password"]);
                Assert.Equal("e99a18c428cb38d5f260853678922e03", ((UserNew)BinarySerializer.BinaryLoad(LoginWaitting.UserFilePath)).UserInfoNew[2]);
                Assert.Equal("密码修改成功！", form.ChangePassword("abc123", "123456", "123456"));
            }
        }

        [Fact]
        public void Forum_and_questions_and_answers()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var bbs = new FrmBBS();
                bbs.Show();
                Assert.Equal("http://127.0.0.1:18088/bbs.html", FormDriver.Get<LinkLabel>(bbs, "lnkUrl").Text);
                var qa = new frmInstruction();
                qa.Show();
                Assert.Contains("导入学习包", FormDriver.Get<TextBox>(qa, "txtQA").Text);
            }
        }

        [Fact]
        public void Exported_study_pack_brings_the_user_file_back_on_import()
        {
            FormDriver.LogIn("student1");
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            using (var driver = new FormDriver())
            {
                var export = new FrmOutPutEmulate();
                export.Show();
                Assert.True(export.ExportPackage(zip));
                Directory.Delete(Application.StartupPath + "/student1", true);
                var login = new frmLogin();
                login.Show();
                Assert.False(login.ImportPackage(zip + ".missing"));
                Assert.True(login.ImportPackage(zip));
                Assert.Equal("student1", ((UserNew)BinarySerializer.BinaryLoad(Application.StartupPath + "/student1/User/User.oly")).UserInfoNew[1]);
            }
        }

        [Fact]
        public void More_courses_registers_with_the_partner_and_saves_the_portal_page()
        {
            FormDriver.LogIn("student1");
            string page = Application.StartupPath + "/test.html";
            File.Delete(page);
            using (var driver = new FormDriver())
            {
                var main = (WinElroNor)Activator.CreateInstance(typeof(WinElroNor));
                try
                {
                    FormDriver.Call(main, "posthttp1");
                }
                catch (TargetInvocationException) { } // 没有浏览器时打开网页失败
                Assert.Equal("True", LoginWaitting.newuser.IsSend);
                Assert.Equal("True", ((UserNew)BinarySerializer.BinaryLoad(LoginWaitting.UserFilePath)).UserInfoNew[21]);
                Assert.Contains("ETL13800000001", File.ReadAllText(page));
                Assert.Contains("张三", File.ReadAllText(page));

                LoginWaitting.newuser.Mobile = "";
                FormDriver.Call(main, "posthttp1");
                Assert.True(driver.Said("请在登录时输入手机号"));
                main.Dispose();
            }
        }
    }
}
