using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Model;
using StandIn;
using Xunit;

namespace NordeLor.Tests
{
    /// <summary>
    /// 登录:frmLogin把用户名、密码和学校交给LoginWaitting
    /// </summary>
    [Collection("server")]
    public class LoginTests
    {
        readonly PlatformService server;

        public LoginTests(StandInServerFixture fixture)
        {
            server = fixture.Server.Service;
        }

        DataRow ServerUser(string name)
        {
            return server.Data.Tables["user"].Rows.Cast<DataRow>().First(r => r["username"].ToString() == name);
        }

        static frmLogin Login(FormDriver driver, string user, string password, string school)
        {
            var login = new frmLogin();
            login.Show();
            FormDriver.Get<TextBox>(login, "txtUserName").Text = user;
            FormDriver.Get<TextBox>(login, "txtPassword").Text = password;
            FormDriver.Get<TextBox>(login, "txtSchool").Text = school;
            FormDriver.Get<Button>(login, "btnLogin").PerformClick();
            return login;
        }

        static void Clean(string user)
        {
            if (Directory.Exists(Application.StartupPath + "/" + user))
                Directory.Delete(Application.StartupPath + "/" + user, true);
        }

        [Fact]
        public void A_student_logs_in_online_then_from_the_user_file_and_stops_at_activation()
        {
            Clean("student1");
            using (var driver = new FormDriver())
            {
                Login(driver, "student1", "123456", "1");
                Assert.True(FormDriver.Pump(() => FormDriver.Open<frmvalidateCode>() != null));
                Assert.True(driver.Said("您尚未激活,请激活！"));
                Assert.True(File.Exists(Application.StartupPath + "/student1/User/User.oly"));
                Assert.True(File.Exists(Application.StartupPath + "/Log.cnt"));
                Assert.Equal("张三", LoginWaitting.newuser.Name);
                FormDriver.Open<frmvalidateCode>().Hide();

                // 本地用户文件存在时不再向服务器验证
                ServerUser("student1")["password"] = "changed";
                Login(driver, "student1", "123456", "1");
                Assert.True(FormDriver.Pump(() => FormDriver.Open<frmvalidateCode>() != null));
                ServerUser("student1")["password"] = "e10adc3949ba59abbe56e057f20f883e";

                Login(driver, "student1", "000000", "1");
                Assert.True(FormDriver.Pump(() => driver.Said("用户名或者密码错误！")));
            }
        }

        [Fact]
        public void Wrong_password_non_student_and_empty_fields_are_refused()
        {
            Clean("student1");
            Clean("teacher1");
            using (var driver = new FormDriver())
            {
                var login = Login(driver, "student1", "000000", "1");
                Assert.True(FormDriver.Pump(() => driver.Said("请检查用户名，密码和学校是否正确！") && login.Visible));
                Login(driver, "teacher1", "654321", "1");
                Assert.True(FormDriver.Pump(() => driver.Said("该平台暂时只支持学生用户！")));
                Login(driver, "", "", "1");
                Assert.True(driver.Said("用户名和密码不能为空！"));
                Login(driver, "student1", "123456", "一");
                Assert.True(driver.Said("请输入正确的学校编号！"));

                // 本地用户信息不全,服务器又不认这个密码:拒绝,回到登录窗体
                FormDriver.LogIn("student1");
                var shortInfo = new UserNew { UserInfoNew = LoginWaitting.listStudent.Take(20).ToList() };
                BinarySerializer.BinarySave(shortInfo, Application.StartupPath + "/student1/User/User.oly");
                ServerUser("student1")["password"] = "changed";
                try
                {
                    Func<int> refused = () => { lock (driver.Messages) return driver.Messages.Count(m => m.Contains("请检查用户名，密码和学校是否正确！")); };
                    int before = refused();
                    login = Login(driver, "student1", "123456", "1");
                    Assert.True(FormDriver.Pump(() => refused() > before && login.Visible));
                }
                finally
                {
                    ServerUser("student1")["password"] = "e10adc3949ba59abbe56e057f20f883e";
                }
            }
        }

        [Fact]
        public void A_student_without_a_mobile_number_gives_one_with_the_code_sent_to_it()
        {
            Clean("student2");
            using (var driver = new FormDriver())
            {
                // 手机号对话框在界面线程上模态显示,由另一个线程去填写(等到窗体记下它的界面线程)
                int ui = Thread.CurrentThread.ManagedThreadId;
                var steps = Task.Run(() =>
                {
                    frmMobile mobile = null;
                    Assert.True(SpinWait.SpinUntil(() => (mobile = FormDriver.Open<frmMobile>()) != null && mobile.IsHandleCreated && mobile.InvokeRequired, 20000));
                    try
                    {
                        Assert.Equal(ui, (int)mobile.Invoke(new Func<int>(() => Thread.CurrentThread.ManagedThreadId)));
                        mobile.Invoke(new MethodInvoker(() =>
                        {
                            FormDriver.Get<TextBox>(mobile, "txtMobile").Text = "12345";
                            FormDriver.Get<Button>(mobile, "btnSend").PerformClick();
                        }));
                        Assert.True(driver.Said("请输入正确的手机号！"));
                        mobile.Invoke(new MethodInvoker(() =>
                        {
                            FormDriver.Get<TextBox>(mobile, "txtMobile").Text = "13900000002";
                            FormDriver.Get<Button>(mobile, "btnSend").PerformClick();
                            FormDriver.Get<TextBox>(mobile, "txtCode").Text = "000";
                            FormDriver.Get<Button>(mobile, "btnOK").PerformClick();
                        }));
                        Assert.True(driver.Said("验证码错误！"));
                        mobile.Invoke(new MethodInvoker(() =>
                        {
                            FormDriver.Get<TextBox>(mobile, "txtCode").Text = FormDriver.Get<string>(mobile, "authCode");
                            FormDriver.Get<Button>(mobile, "btnOK").PerformClick();
                        }));
                    }
                    finally
                    {
                        if (!mobile.IsDisposed && mobile.Visible)
                            mobile.BeginInvoke(new MethodInvoker(mobile.Close));
                    }
                });
                Login(driver, "student2", "123456", "1");
                Assert.True(FormDriver.Pump(() => steps.IsCompleted && FormDriver.Open<frmvalidateCode>() != null));
                steps.GetAwaiter().GetResult();
                var saved = (UserNew)BinarySerializer.BinaryLoad(Application.StartupPath + "/student2/User/User.oly");
                Assert.Equal("13900000002", saved.UserInfoNew[11]);
                Assert.Equal("True", saved.UserInfoNew[21]);
                // 合作方注册成功后,服务器记下手机号和已发送
                Assert.Equal("13900000002", ServerUser("student2")["mobile"]);
                Assert.Equal("True", ServerUser("student2")["issend"]);
                FormDriver.Open<frmvalidateCode>().Hide();
            }
            ServerUser("student2")["mobile"] = "";
            ServerUser("student2")["issend"] = "False";
        }

        [Fact]
        public void The_activation_code_is_refused_by_the_licence_server()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var form = new frmvalidateCode();
                form.Show();
                FormDriver.Get<Button>(form, "btnOK").PerformClick();
                Assert.True(driver.Said("请输入激活码！"));
                FormDriver.Get<TextBox>(form, "txtCode").Text = "ABCD-1234";
                FormDriver.Get<Button>(form, "btnOK").PerformClick();
                Assert.True(driver.Said("激活码无效"));
                Assert.Null(FormDriver.Open<WinElroNor>());
                form.Hide();
            }
        }

        [Fact]
        public void Update_fetches_the_new_version_into_the_program_folder()
        {
            string path = Application.StartupPath + "/NordeLorSetup.exe";
            File.Delete(path);
            NordeLor.Update.isok = false;
            using (var driver = new FormDriver())
            {
                var update = new NordeLor.Update();
                update.Show();
                Assert.True(FormDriver.Pump(() => update.IsDisposed || !update.Visible));
            }
            Assert.True(NordeLor.Update.isok);
            Assert.Equal("NordeLor 3.7", File.ReadAllText(path));
        }

        [Fact]
        public void Update_local_info_removes_the_user_file()
        {
            FormDriver.LogIn("student1");
            using (var driver = new FormDriver())
            {
                var login = new frmLogin();
                login.Show();
                FormDriver.Get<TextBox>(login, "txtUserName").Text = "student1";
                FormDriver.Get<Button>(login, "btnUpdate").PerformClick();
                Assert.False(File.Exists(Application.StartupPath + "/student1/User/User.oly"));
            }
        }
    }
}
