using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Model;

namespace NordeLor.Tests
{
    /// <summary>
    /// 驱动窗体的测试辅助:自动应答消息框并记下其文字,处理消息直到条件成立,设置登录后的用户
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        static readonly Type BoxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        static readonly FieldInfo BoxText = BoxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo BoxButtons = BoxType.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly List<string> Messages = new List<string>();
        /// <summary>确认类消息框的回答:true为确定/是</summary>
        public bool Accept = true;
        readonly HashSet<Form> answered = new HashSet<Form>();
        readonly Thread watcher;
        volatile bool running = true;

        public FormDriver()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        void Watch()
        {
            while (running)
            {
                try
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType() != BoxType || !form.IsHandleCreated || answered.Contains(form))
                            continue;
                        answered.Add(form);
                        lock (Messages) Messages.Add((string)BoxText.GetValue(form));
                        var buttons = (MessageBoxButtons)BoxButtons.GetValue(form);
                        DialogResult result = buttons == MessageBoxButtons.YesNo ? (Accept ? DialogResult.Yes : DialogResult.No)
                            : buttons == MessageBoxButtons.OKCancel ? (Accept ? DialogResult.OK : DialogResult.Cancel) : DialogResult.OK;
                        form.BeginInvoke(new Action(() => form.DialogResult = result));
                    }
                }
                catch { }
                Thread.Sleep(50);
            }
        }

        public bool Said(string text)
        {
            lock (Messages) return Messages.Any(m => m.Contains(text));
        }

        /// <summary>处理消息直到条件成立</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>请求一个地址,给出HTTP状态码;连不上时抛出WebException</summary>
        public static int Status(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 5000;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    return (int)response.StatusCode;
            }
            catch (WebException e) when (e.Response != null)
            {
                return (int)((HttpWebResponse)e.Response).StatusCode;
            }
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && f.Visible);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// 设置登录后的用户,与LoginWaitting登录成功时留下的一样(激活检查之后的部分由此开始)
        /// </summary>
        public static void LogIn(string user)
        {
            string folder = Application.StartupPath + "/" + user;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder + "/User");
            List<string> l = Factory.Factory.Login(user, LoginWaitting.MD5Encrypt("123456"), 1);
            LoginWaitting.userid = user;
            LoginWaitting.password = LoginWaitting.MD5Encrypt("123456");
            LoginWaitting.SchoolId = 1;
            LoginWaitting.UserFilePath = Application.StartupPath + "\\" + user + "\\User\\User.oly";
            LoginWaitting.listStudent = l;
            LoginWaitting.UserInfo = new UserNew { UserInfoNew = l };
            BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
            User u = LoginWaitting.newuser;
            u.ID = Convert.ToInt32(l[0]); u.UserName = l[1]; u.Password = l[2]; u.Name = l[3]; u.StudentID = l[4]; u.PersonalID = l[5];
            u.SchoolName = l[6]; u.Site = l[7]; u.SubjectName = l[8]; u.TimeOfEducation = l[9]; u.Address = l[10]; u.Mobile = l[11];
            u.Email = l[12]; u.Others = l[13]; u.Certificate = l[14]; u.Price = l[15]; u.SubjectID = l[16]; u.Direction = l[19];
            u.SubjectTypeID = l[18]; u.IsSend = l[21];
            LoginWaitting.grade = l[17];
        }

        public void Dispose()
        {
            running = false;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form is frmvalidateCode || form is WinElroNor)
                    form.Hide(); // 关闭它们会退出程序
                else if (form.GetType() != BoxType)
                    form.Dispose();
            }
        }
    }
}
