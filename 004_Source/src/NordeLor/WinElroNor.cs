/*
 * Hosts the application's main MDI window. On load it picks a starting child form from a cached or
 * server-side certificate state, and each menu handler replaces the single maximized child with
 * another form. Most switching handlers follow the same order: ask for confirmation when
 * ExamDetail.examForm marks an exam in progress, close all MDI children, delete the .oly and .xml
 * files in the startup folder through ResetAll, clear the exam flag, then reuse or recreate that
 * handler's cached child form and show it. The login state in LoginWaitting.newuser is shared with
 * the other forms and decides whether a child opens at all. Closing the window deletes the same
 * temporary files and ends the process.
 */
namespace NordeLor
{
    using Model;
    using PlugIn;
    using System;
    using System.Data;
    using System.IO;
    using System.Web;
    using System.Windows.Forms;

    public partial class WinElroNor : Form
    {

        public WinElroNor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once when the window loads. Any exception from the steps below is caught, including
        /// a failed server call or a certificate cache that cannot be read. The user is then sent
        /// back to a new login window, and this window is only hidden, not closed.
        /// </summary>
        private void WinElroNor_Load(object sender, EventArgs e)
        {
            try
            {
                // When the factory reports the string "0", the course menu entry and the status
                // bar are hidden, which removes those routes into posthttp1.
                if (Factory.Factory.GetIsPostWeb() == "0")
                {
                    更多课程ToolStripMenuItem.Visible = false;
                    statusStrip1.Visible = false;
                }
                label1.Text = frmLogin.Version;
                IsCertificate();
                // Makes sure a PlugIn folder exists beside the executable. It runs after
                // IsCertificate, so an exception there skips this step.
                if (!Directory.Exists(Application.StartupPath + @"\PlugIn\"))
                {
                    Directory.CreateDirectory(Application.StartupPath + @"\PlugIn\");
                }


            }
            catch (Exception)
            {
                MessageBox.Show("由于网络原因数据加载失败，请重新登录。");
                frmLogin login = new frmLogin();
                login.Show();
                this.Hide();
            }
        }
        //判断是否已申请证书 true 未申请证书；false 已申请证书
        private void IsCertificate()
        {
            // Chooses the first child form. A cached certificate table for the current user
            // decides if one exists. Otherwise the server is asked when a network is available,
            // and offline users go straight to the exam list.
            DataTable dt = new DataTable();
            // The cache lives in a per-user subfolder (userid\CertificateInfo) of the startup
            // path. ResetAll only scans the startup folder itself, so it never deletes this file.
            // The path must match exactly, including the space before ".oly".
            string str = Application.StartupPath + "\\" + LoginWaitting.userid + "\\CertificateInfo\\Certificate .oly";
            System.IO.FileInfo info = new System.IO.FileInfo(str);
            if (info.Exists == true)
            {
                // The as cast yields null if the file holds anything other than a DataTable, and
                // that case falls through to the online check below, just like a missing file.
                dt = BinarySerializer.BinaryLoad(str) as DataTable;
            }
            else
                dt = null;

            if (dt != null)
            {
                // Only the first row is read, so an empty table makes Rows[0] throw, and the Load
                // handler catches that. A false IsShengQing value opens the certificate form, and
                // true opens the exam list.
                if (!Convert.ToBoolean(dt.Rows[0]["IsShengQing"]))
                {
                    MessageBox.Show("职业技能证书是劳动者具有从事某一职业所必备的学识和技能的证明.\n需申请证书请点击“证书查询”按钮！");
                    // The certificate form is reused while it is alive and recreated only after
                    // disposal. Each menu handler uses the same pattern for its own cached child.
                    if (CerWaitting == null || CerWaitting.IsDisposed)
                    {
                        CerWaitting = new frmCerWaitting();
                    }
                    CerWaitting.WindowState = FormWindowState.Maximized;
                    CerWaitting.MdiParent = this;
                    CerWaitting.Show();
                }
                else
                {
                    examlist = new ExamList();
                    examlist.WindowState = FormWindowState.Maximized;
                    examlist.MdiParent = this;
                    examlist.Show();
                }
            }
            else
            {
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    // The server answer has the opposite sense of the cached flag: true here opens
                    // the certificate form, just as a false IsShengQing does above.
                    if (Factory.Factory.IsCertificate(LoginWaitting.newuser.ID.ToString()))
                    {
                        MessageBox.Show("职业技能证书是劳动者具有从事某一职业所必备的学识和技能的证明.\n需申请证书请点击“证书查询”按钮！");
                        if (CerWaitting == null || CerWaitting.IsDisposed)
                        {
                            CerWaitting = new frmCerWaitting();
                        }
                        CerWaitting.WindowState = FormWindowState.Maximized;
                        CerWaitting.MdiParent = this;
                        CerWaitting.Show();
                    }
                    else
                    {
                        examlist = new ExamList();
                        examlist.WindowState = FormWindowState.Maximized;
                        examlist.MdiParent = this;
                        examlist.Show();
                    }
                }
                else
                {
                    // Without a network the certificate state is not checked at all, and the exam
                    // list is shown.
                    examlist = new ExamList();
                    examlist.WindowState = FormWindowState.Maximized;
                    examlist.MdiParent = this;
                    examlist.Show();
                }
            }
        }

        /// <summary>
        /// Exits the application after the shared exam-in-progress confirmation. Answering No
        /// leaves everything untouched, because the return comes before any child is closed or any
        /// file is deleted.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            Application.Exit();
        }

        /// <summary>
        /// Opens the module list. When newuser has no UserName, it shows a message and exits the
        /// application; several later handlers simply do nothing in that case.
        /// </summary>
        private void 下载模块ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            if (LoginWaitting.newuser.UserName != null)
            {
                if (ModuleList == null || ModuleList.IsDisposed)
                {
                    ModuleList = new frmModuleList();
                }
                ModuleList.MdiParent = this;
                ModuleList.WindowState = FormWindowState.Maximized;
                ModuleList.Show();
                // Closes an ExamDetail child if one is still open. Because ClearMdiChildren
                // already closed all children, this only finds a form whose earlier close did not
                // take effect, for example one that cancelled its own closing.
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
            else
            {
                MessageBox.Show("非法登陆,请重新登录!");
                Application.Exit();
            }

        }
        //类静态方法
        public static void ResetAll()
        {
            // Deletes every file directly in the startup folder whose extension is exactly ".oly"
            // or ".xml". The comparison is case-sensitive, so "a.XML" stays, and subfolders are
            // not searched. Any exception is swallowed and also ends the loop, so files after a
            // failed delete are left in place. Being public and static, it can be called without
            // an instance of this window.
            try
            {
                DirectoryInfo info = new DirectoryInfo(Application.StartupPath);
                FileInfo[] infoArray = info.GetFiles();
                if (infoArray.Length != 0)
                {
                    int index = 0;
                    while (index < infoArray.Length)
                    {
                        FileInfo info2 = infoArray[index];
                        if ((info2.Extension == ".oly") || (info2.Extension == ".xml"))
                        {
                            File.Delete(Application.StartupPath + @"\" + info2.Name);
                        }
                        index++;
                    }
                    infoArray = info.GetFiles();
                }
            }
            catch
            {
            }
        }

        private void 形成性考核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;

            // Opens the exam list, reusing the instance created by IsCertificate if it is still
            // alive.
            if (LoginWaitting.newuser.UserName != null)
            {
                if (examlist == null || examlist.IsDisposed)
                {
                    examlist = new ExamList();
                }
                examlist.MdiParent = this;
                examlist.WindowState = FormWindowState.Maximized;
                examlist.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
            else
            {
                MessageBox.Show("非法登陆,请重新登陆！");
                Application.Exit();
            }
        }

        private void ClearMdiChildren()
        {

            // Iterates over the MdiChildren array taken before the loop, so closing forms does not
            // disturb the enumeration. Every child is asked to close, including any exam form.
            Form[] mdiChildren = this.MdiChildren;
            foreach (Form form in mdiChildren)
            {
                form.Close();
                mdiChildren = this.MdiChildren;
            }
        }

        private void 查看通知ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            if (LoginWaitting.newuser.UserName != null)
            {
                if (noticeWaitting == null || noticeWaitting.IsDisposed)
                {
                    noticeWaitting = new frmNoticeWaitting();
                }
                noticeWaitting.WindowState = FormWindowState.Maximized;
                noticeWaitting.MdiParent = this;
                noticeWaitting.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
            else
            {
                MessageBox.Show("非法登陆,请重新登陆！");
                Application.Exit();
            }
        }

        /// <summary>
        /// Closes the first MDI child whose full type name equals the given string. For example,
        /// typeof(ExamDetail).ToString() gives the namespace-qualified name. Later matches are left
        /// open, and when nothing matches nothing happens.
        /// </summary>
        private void IsMDIChildFormExist(string mdiChildTypeString)
        {
            Form form = null;
            Form[] mdiChildren = this.MdiChildren;
            foreach (Form form2 in mdiChildren)
            {
                if (form2.GetType().ToString() == mdiChildTypeString)
                {
                    form = form2;
                    break;
                }
            }
            if ((form != null) && (!form.IsDisposed))
            {
                form.Close();
            }
        }

        private void 导出信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            // Here the exam flag is cleared before the children are closed, the reverse of most
            // handlers.
            ExamDetail.examForm = false;
            ClearMdiChildren();
            ResetAll();
            if (LoginWaitting.newuser.UserName != null)
            {
                if (OutPutEmulate == null || OutPutEmulate.IsDisposed)
                {
                    OutPutEmulate = new FrmOutPutEmulate();
                }
                OutPutEmulate.WindowState = FormWindowState.Maximized;
                OutPutEmulate.MdiParent = this;
                OutPutEmulate.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
            else
            {
                MessageBox.Show("非法登陆,请重新登陆！");
                Application.Exit();
            }

        }
        /// <summary>
        /// Opens the instruction form. Unlike the other switching handlers, it does not look for a
        /// leftover ExamDetail child afterwards.
        /// </summary>
        private void 使用说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ExamDetail.examForm = false;
            ClearMdiChildren();
            ResetAll();
            if (LoginWaitting.newuser.UserName != null)
            {
                if (Instruction == null || Instruction.IsDisposed)
                {
                    Instruction = new frmInstruction();
                }
                Instruction.MdiParent = this;
                Instruction.WindowState = FormWindowState.Maximized;
                Instruction.Show();
            }
            else
            {
                MessageBox.Show("非法登陆,请重新登陆！");
                Application.Exit();
            }
        }

        /// <summary>
        /// Asks for confirmation unless NordeLor.Update.isok is set, in which case the window
        /// closes without a prompt. Answering No cancels the close. Exceptions are ignored, so the
        /// close then proceeds.
        /// </summary>
        private void WinElroNor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!NordeLor.Update.isok)
                {
                    if (MessageBox.Show("您确认退出职业技能实训平台单机版吗？", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// After the window has closed, the temporary files are deleted and the current process is
        /// killed. This also ends any other open windows and threads.
        /// </summary>
        private void WinElroNor_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ResetAll();
                System.Diagnostics.Process ps = System.Diagnostics.Process.GetCurrentProcess();
                ps.Kill();
                Application.Exit();
            }
            catch { }
        }

        private void 申请证书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;

            // Opens the certificate form. When no UserName is set, the click has no visible effect
            // apart from the children already closed and the files deleted.
            if (LoginWaitting.newuser.UserName != null)
            {
                if (CerWaitting == null || CerWaitting.IsDisposed)
                {
                    CerWaitting = new frmCerWaitting();
                }
                CerWaitting.WindowState = FormWindowState.Maximized;
                CerWaitting.MdiParent = this;
                CerWaitting.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }

        }

        private void 成绩单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            // Opens the score form, and like the certificate handler has no branch for a missing
            // user name.
            if (LoginWaitting.newuser.UserName != null)
            {
                if (xcxScore == null || xcxScore.IsDisposed)
                {
                    xcxScore = new XcxScore();
                }
                xcxScore.WindowState = FormWindowState.Maximized;
                xcxScore.MdiParent = this;
                xcxScore.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
        }
        //进入校内论坛
        private void 论坛ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            if (LoginWaitting.newuser.UserName != null)
            {
                if (frmBBS == null || frmBBS.IsDisposed)
                {
                    frmBBS = new FrmBBS();
                }
                // The forum form is shown without an MdiParent. It opens as a separate top-level
                // window, and ClearMdiChildren does not close it on later menu switches.
                frmBBS.WindowState = FormWindowState.Maximized;
                frmBBS.Show();
            }
        }
        //辅导资料
        private void 辅导资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            if (LoginWaitting.newuser.UserName != null)
            {
                // Opens the PDF materials form as a maximized MDI child, following the shared
                // reuse-or-recreate pattern.
                if (formpdf == null || formpdf.IsDisposed)
                {
                    formpdf = new FormPDF();
                }
                formpdf.WindowState = FormWindowState.Maximized;
                formpdf.MdiParent = this;
                formpdf.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
        }

        private void 修改密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExamDetail.examForm)
            {
                if (MessageBox.Show("正在考试中,您确认退出吗?", "退出考试", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            ClearMdiChildren();
            ResetAll();
            ExamDetail.examForm = false;
            if (LoginWaitting.newuser.UserName != null)
            {
                // Opens the user information form; nothing is opened when no UserName is set.
                if (frmUserInfo == null || frmUserInfo.IsDisposed)
                {
                    frmUserInfo = new FrmUserInfo();
                }
                frmUserInfo.WindowState = FormWindowState.Maximized;
                frmUserInfo.MdiParent = this;
                frmUserInfo.Show();
                IsMDIChildFormExist(typeof(ExamDetail).ToString());
            }
        }

        /// <summary>
        /// Recursively deletes dir. Each file entry has its attributes reset to Normal when the
        /// attribute check passes, so a read-only flag does not block File.Delete. Every other
        /// entry is treated as a subfolder and removed by the same method, and dir itself is
        /// deleted once it is empty. Exceptions are rethrown to the caller.
        /// </summary>
        private static void DeleteFolder(string dir)
        {
            try
            {
                string[] strArray = Directory.GetFileSystemEntries(dir);
                for (int i = 0; i < strArray.Length; i++)
                {
                    string path = strArray[i];
                    if (File.Exists(path))
                    {
                        FileInfo info = new FileInfo(path);
                        if ((info.Attributes.ToString().IndexOf("Readonly") != 1))
                        {
                            info.Attributes = FileAttributes.Normal;
                        }
                        File.Delete(path);
                    }
                    else
                    {
                        DeleteFolder(path);
                    }
                }
                Directory.Delete(dir);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        //  点击更多课程链接
        private void 更多课程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu entry and the status-bar label both run the same mobile-number portal
            // login.
            posthttp1();
        }
        //状态栏点击事件处理
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            posthttp1();
        }

        private void posthttp()
        {
            // Runs only when IsSend holds the string "True". It records the student's ID, name and
            // personal ID through the factory. It then posts the stored user name and password as
            // form fields to the configured portal address and opens the returned HTML.
            if (LoginWaitting.newuser.IsSend == "True")
            {
                Factory.Factory.SaveMivinex(LoginWaitting.newuser.StudentID, LoginWaitting.newuser.Name, LoginWaitting.newuser.PersonalID);
                string url = Properties.Settings.Default.CoursePortalUrl;
                string postData = "username=" + LoginWaitting.newuser.UserName + "&psw=" + LoginWaitting.newuser.Password + "&from=http://etl.courseportal.example";
                string htmlString = LoginWaitting.HttpPost(url, postData);
                // The response is written to test.html in the startup folder, replacing any
                // previous copy. Process.Start then opens it with the program associated with
                // .html files.
                string path = Application.StartupPath + "/test.html";
                if (System.IO.File.Exists(path))
                    System.IO.File.Delete(path);
                System.IO.File.WriteAllText(path, htmlString);
                System.Diagnostics.Process.Start(path);
            }
        }

        private void posthttp1()
        {
            // Requires a mobile number entered at login; without one, only a message is shown and
            // nothing is posted.
            if (string.IsNullOrEmpty(LoginWaitting.newuser.Mobile))
            {
                MessageBox.Show("请在登录时输入手机号");
            }
            else
            {
                // The short-circuit keeps SendInfo1 from being called once IsSend is already
                // "True". On success, the flag is set both in newuser and in listStudent. The list
                // is stored in UserInfo and saved to UserFilePath, so the saved user file carries
                // the flag. The UI thread then pauses for two seconds before posting.
                if (LoginWaitting.newuser.IsSend != "True" && LoginWaitting.SendInfo1(LoginWaitting.newuser.Mobile))
                {
                    LoginWaitting.listStudent[21] = "True";
                    LoginWaitting.newuser.IsSend = "True";
                    LoginWaitting.UserInfo.UserInfoNew = LoginWaitting.listStudent;
                    BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                    System.Threading.Thread.Sleep(2000);
                }
                // The portal login continues whether or not SendInfo1 succeeded or was called.
                Factory.Factory.SaveMivinex(LoginWaitting.newuser.StudentID, LoginWaitting.newuser.Name, LoginWaitting.newuser.PersonalID);
                string url = Properties.Settings.Default.CoursePortalUrl;
                // The mobile number serves as both credentials, with a fixed prefix on the user
                // name. For example, a mobile of "123" posts username=ETL123&psw=123 followed by
                // the from field.
                string postData = "username=ETL" + LoginWaitting.newuser.Mobile + "&psw=" + LoginWaitting.newuser.Mobile + "&from=http://etl.courseportal.example";
                string htmlString = LoginWaitting.HttpPost(url, postData);
                string path = Application.StartupPath + "/test.html";
                if (System.IO.File.Exists(path))
                    System.IO.File.Delete(path);
                System.IO.File.WriteAllText(path, htmlString);
                System.Diagnostics.Process.Start(path);
            }
        }
    }
}
