/*
 * A small waiting window that, once loaded, runs the whole login on a background thread. The user
 * record is a positional List<string> whose indices 0 to 21 map onto User fields. It comes from
 * one of three places, tried in order: the local User.oly file, a PersonalInfo file that is
 * migrated into User.oly and then deleted, or the server through Factory.Login. The user name and
 * password are checked against the record, which is then refreshed if it is too short and accepted
 * only when its type is "1". The login may ask for a mobile number, checks an offline allowance
 * kept in Log.cnt, and finally hands control to the main window, the activation form or the login
 * form through BeginInvoke. The static fields carry state between the constructor, the worker
 * thread and the static SendInfo1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml;
using System.Threading;
using Model;
using Factory;
using System.Web;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;
using Belvezo.Utility;

namespace NordeLor
{
    public class LoginWaitting : Form
    {
        /// <summary>
        /// Parameterless callback type used with Invoke/BeginInvoke so that window switches and
        /// Dispose run on the UI thread instead of the login thread.
        /// </summary>
        delegate void FlushClient();
        /// <summary>
        /// Positional user record: 0 ID, 1 user name, 2 password, 3 to 16 profile fields, 17 grade,
        /// 18 user type, 19 direction, 21 the "True"/"False" flag for partner registration. It is
        /// static, so each login overwrites it.
        /// </summary>
        public static List<string> listStudent = new List<string>();
        /// <summary>
        /// Filled from listStudent for student users. SendInfo1 is static and reads Name, Email, ID
        /// and StudentID from here.
        /// </summary>
        public static User newuser = new User();
        public static string userid;
        public static string password;
        public static string grade;
        /// <summary>
        /// Wrapper stored in User.oly; its UserInfoNew holds the same list as listStudent.
        /// </summary>
        public static UserNew UserInfo;
        public static string UserFilePath;
        public static int SchoolId;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The arguments go into static fields, so they are shared by every instance and by the
        /// static helpers.
        /// </summary>
        public LoginWaitting(string uid,string pwd,int schoolId)
        {
            userid=uid;
            password = pwd;
            SchoolId = schoolId;
            // With a startup path of C:\App and uid s01, this gives C:\App\s01\User\User.oly.
            UserFilePath = Application.StartupPath + "\\" + userid + "\\User\\User.oly";
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginWaitting));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(140, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(101, 65);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "正在加载,请稍候……";
            // 
            // LoginWaitting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(394, 185);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginWaitting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职业技能实训平台(单机版)";
            this.Load += new System.EventHandler(this.LoginWaitting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Running login on a separate thread lets this window paint while file and network work
        /// happens. IsBackground means the thread does not keep the process alive on exit.
        /// </summary>
        private void LoginWaitting_Load(object sender, EventArgs e)
        {
            try
            {
                Thread thread = new Thread(login);
                // Turns off the WinForms check for control access from other threads for all
                // forms.
                CheckForIllegalCrossThreadCalls = false;
                thread.IsBackground = true;
                thread.Start();

            }
            catch { }
        }

        /// <summary>
        /// 从服务器取用户信息;没有取到时已提示并回到登录窗体,返回false
        /// </summary>
        private bool GetUserInfoByServer()
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                try
                {

                    listStudent = Factory.Factory.Login(userid, password, SchoolId);

                }
                catch (Exception ex)
                {
                    // Only this exact message text is treated as server overload; every other
                    // exception is rethrown to the outer catch in login.
                    if (ex.Message == "请求因 HTTP 状态 503 失败: Service Unavailable。")
                    {
                        MessageBox.Show("您好，已有6000人数现在在使用单机版， 请稍候再试。");
                        this.BeginInvoke(new FlushClient(ShowLogin));
                        return false;
                    }
                    throw;
                }
                // Only a non-empty list is written to disk, so an empty reply leaves any existing
                // User.oly unchanged.
                if (listStudent != null && listStudent.Count > 0)
                {
                    if (!Directory.Exists(Application.StartupPath + "\\" + userid + "\\User\\"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\" + userid + "\\User\\");
                    }
                    UserInfo.UserInfoNew = listStudent;
                    BinarySerializer.BinarySave(UserInfo, UserFilePath);
                }
                return true;
            }
            else
            {
                MessageBox.Show("网络不正常，请在网络正常后再试！");
                FlushClient fc = new FlushClient(ShowLogin);
                this.BeginInvoke(fc);
                return false;
            }
        }
        /// <summary>
        /// Runs on the worker thread. Every exit path ends by scheduling exactly one of ShowLogin,
        /// ShowEtl or ShowCode, or by exiting the application.
        /// </summary>
        private void login()
        {
            try
            {
                FlushClient fc;
                // Created before any branch so that GetUserInfoByServer and the migration branch
                // have an object to fill.
                UserInfo = new UserNew();

                //第一步：判断本地用户信息是否存在
                if (File.Exists(UserFilePath))
                {
                    try
                    {
                        UserInfo = BinarySerializer.BinaryLoad(UserFilePath) as UserNew;//加载（反序列化）  
                    }
                    catch
                    {
                        MessageBox.Show("由于本地文件有误，或者加载失败。请点击登录窗体中的“更新本地信息”更新完本地信息后再试。");
                        fc = new FlushClient(ShowLogin);
                        this.BeginInvoke(fc);
                        return;
                    }
                    listStudent = UserInfo.UserInfoNew;
                    if (listStudent != null && listStudent.Count > 0)
                    {
                        // The stored password is upper-cased before the comparison, so a stored
                        // "ab12" matches only an entered "AB12".
                        if (userid != listStudent[1].ToString() || password != listStudent[2].ToString().ToUpper())
                        {
                            MessageBox.Show("用户名或者密码错误！");
                            fc = new FlushClient(ShowLogin);
                            this.BeginInvoke(fc);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("本地保存文件发生异常,请在网络正常的情况下再试！");
                        fc = new FlushClient(ShowLogin);
                        this.BeginInvoke(fc);
                        return;
                    }
                }
                else
                {

                    // Trimmed only on this branch; UserFilePath was built earlier from the
                    // untrimmed value.
                    userid = userid.Trim();
                    // Legacy per-user file, for example C:\App\s01\PersonalInfo\s01.oly.
                    string file = Application.StartupPath + @"\" + userid + @"\PersonalInfo\" + userid + ".oly";
                    FileInfo newFile = new FileInfo(file);
                    if (newFile.Exists)
                    {
                        try
                        {
                            listStudent = BinarySerializer.BinaryLoad(file) as List<string>;//加载（反序列化）   
                        }
                        catch
                        {
                            MessageBox.Show("由于本地文件有误，或者加载失败。请点击登录窗体中的“更新本地信息”更新完本地信息后再试。");
                            fc = new FlushClient(ShowLogin);
                            this.BeginInvoke(fc);
                            return;
                        }
                        // Migration: the list is wrapped and saved to User.oly and the legacy file
                        // is deleted, so the next login takes the first branch. This happens
                        // before the credentials below are checked.
                        UserInfo.UserInfoNew = listStudent;
                        if (!Directory.Exists(Application.StartupPath + "\\" + userid + "\\User\\"))
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\" + userid + "\\User\\");
                        }
                        BinarySerializer.BinarySave(UserInfo, UserFilePath);
                        newFile.Delete();
                        if (listStudent != null && listStudent.Count > 0)
                        {
                            if (userid != listStudent[1].ToString() || password != listStudent[2].ToString().ToUpper())
                            {
                                MessageBox.Show("请检查用户名，密码和学校是否正确！");
                                fc = new FlushClient(ShowLogin);
                                this.BeginInvoke(fc);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("本地保存文件发生异常,请在网络正常的情况下再试！");
                            fc = new FlushClient(ShowLogin);
                            this.BeginInvoke(fc);
                            return;
                        }
                    }
                    else if (!GetUserInfoByServer())
                    {
                        return;
                    }
                }

                

                //第二步：先验证本地数据，再验证服务器数据
                if (listStudent != null)
                {
                    if (listStudent.Count > 0)
                    {
                        // Fields up to index 21 are read below, so a shorter record is refreshed
                        // from the server first, and login stops if it is still short.
                        if (listStudent.Count < 22)
                        {
                            //本地信息不全时从服务器更新,没有取到完整信息不能登录
                            if (!GetUserInfoByServer())
                                return;
                            if (listStudent == null || listStudent.Count < 22)
                            {
                                MessageBox.Show("请检查用户名，密码和学校是否正确！");
                                fc = new FlushClient(ShowLogin);
                                this.BeginInvoke(fc);
                                return;
                            }
                        }
                        // Only records whose type field is "1" get past here; every other value
                        // goes to the message at 418.
                        if (listStudent[18].ToString() == "1")        //是学生
                        {
                            newuser.ID = Convert.ToInt32(listStudent[0]);
                            newuser.UserName = listStudent[1];
                            newuser.Password = listStudent[2];
                            newuser.Name = listStudent[3];
                            newuser.StudentID = listStudent[4];
                            newuser.PersonalID = listStudent[5];
                            newuser.SchoolName = listStudent[6];
                            newuser.Site = listStudent[7];
                            newuser.SubjectName = listStudent[8];
                            newuser.TimeOfEducation = listStudent[9];
                            newuser.Address = listStudent[10];
                            newuser.Mobile = listStudent[11];
                            newuser.Email = listStudent[12];
                            newuser.Others = listStudent[13];
                            newuser.Certificate = listStudent[14];
                            newuser.Price = listStudent[15];
                            newuser.SubjectID = listStudent[16];
                            newuser.Direction = listStudent[19];
                            newuser.SubjectTypeID = listStudent[18];
                            newuser.IsSend = listStudent[21];
                            // The worker thread cannot own a window, so the dialog is created and
                            // shown through Invoke on the UI thread. Invoke blocks until
                            // ShowDialog returns.
                            if (string.IsNullOrEmpty(newuser.Mobile))
                            {
                                //获取手机号
                                //对话框在界面线程上创建和显示
                                frmMobile dialog = (frmMobile)this.Invoke(new Func<frmMobile>(() => new frmMobile()));
                                if ((DialogResult)this.Invoke(new Func<DialogResult>(() => dialog.ShowDialog(this))) == DialogResult.OK)
                                {
                                    newuser.Mobile = dialog.Mobile;
                                    //把手机号码存到本地文件
                                    if (listStudent != null && listStudent.Count > 0)
                                    {
                                        if (!Directory.Exists(Application.StartupPath + "\\" + userid + "\\User\\"))
                                        {
                                            Directory.CreateDirectory(Application.StartupPath + "\\" + userid + "\\User\\");
                                        }
                                        // Index 11 is the mobile slot, matching newuser.Mobile
                                        // above.
                                        listStudent[11] = dialog.Mobile;
                                        // Because && short-circuits, SendInfo1 makes its network
                                        // call only when GetIsPost returns "1" and the record has
                                        // not been sent. On success the flag becomes "True" in
                                        // both the list and newuser before saving.
                                        if (Factory.Factory.GetIsPost() == "1" && listStudent[21] == "False" && SendInfo1(dialog.Mobile))
                                        {
                                            listStudent[21] = "True";
                                            newuser.IsSend = "True";
                                        }
                                        UserInfo.UserInfoNew = listStudent;
                                        BinarySerializer.BinarySave(UserInfo, UserFilePath);
                                    }
                                }
                                // The dialog is disposed whether or not OK was pressed.
                                this.Invoke(new FlushClient(dialog.Dispose));
                            }

                            grade = listStudent[17];
                            // CheckNetTime returns false once the offline allowance in Log.cnt is
                            // used up.
                            bool result = CheckNetTime();
                            if (!result)
                            {
                                MessageBox.Show("您已经一段时间没有联网，为避免您错过重要通知，请联网后再尝试登录！");
                                Application.Exit();

                            }
                            // When online, IsUser picks between the main window and the activation
                            // form. When offline, the main window opens without that check.
                            if (NetworkInterface.GetIsNetworkAvailable())
                            {
                                if (Factory.Factory.IsUser(newuser.ID) == true)
                                {
                                    fc = new FlushClient(ShowEtl);
                                    this.BeginInvoke(fc);
                                    return;
                                }
                                MessageBox.Show("您尚未激活,请激活！");
                                fc = new FlushClient(ShowCode);
                                this.BeginInvoke(fc);
                                return;
                            }
                            else
                            {
                                fc = new FlushClient(ShowEtl);
                                this.BeginInvoke(fc);
                                return;
                            }
                        }
                        MessageBox.Show("该平台暂时只支持学生用户！");
                        fc = new FlushClient(ShowLogin);
                        this.BeginInvoke(fc);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("请检查用户名，密码和学校是否正确！");
                        fc = new FlushClient(ShowLogin);
                        this.BeginInvoke(fc);
                        return;
                    }
                }
                // Reached only when listStudent is null, for example when the legacy file held
                // something other than a List<string>, or when the server returned null.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("本地文件读取错误！");
                    fc = new FlushClient(ShowLogin);
                    this.BeginInvoke(fc);
                    return;
                }
                MessageBox.Show("未知错误，请导入学习包或者网络正常的情况下重试！");
                fc = new FlushClient(ShowLogin);
                this.BeginInvoke(fc);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                FlushClient fc = new FlushClient(ShowLogin);
                this.BeginInvoke(fc);
            }
            
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str">加密的字符串</param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            string m_Encrypt = str;
            string Hash = "";
            MD5 md5 = MD5.Create(); //实例化一个md5对像
            byte[] b = md5.ComputeHash(Encoding.UTF8.GetBytes(m_Encrypt));
            // 加密后是一个16字节次Byte数组
            for (int i = 0; i < b.Length; i++)
            {
                // 将每个字节 数组 16进制字符的ToString()格式 连接出来 就是加密后的结果
                m_Encrypt = b[i].ToString("X");
                // Format "X" drops leading zeros, so byte 0x0A gives "A", which is padded to "0A"
                // to keep each byte at two characters.
                Hash += m_Encrypt.Length == 1 ? "0" + m_Encrypt : m_Encrypt;
            }
            return Hash;
        }

        /// <summary>
        /// Sends data as a form-urlencoded POST body and returns the response body as text. Network
        /// and HTTP errors reach the caller, because the catch only rethrows.
        /// </summary>
        public static string HttpPost(string url, string data)
        {
            HttpWebRequest reqest = (HttpWebRequest)WebRequest.Create(url);
            reqest.Method = "POST";
            reqest.ContentType = "application/x-www-form-urlencoded";
            // data is already URL-encoded ASCII when callers pass it, so UTF-8 only copies the
            // bytes.
            byte[] postBytes = Encoding.UTF8.GetBytes(data);
            using (Stream requestStream = reqest.GetRequestStream())
            {
                requestStream.Write(postBytes, 0, postBytes.Length);
            }
            string responseString = null;//发送POST请求并获取结果
            try {
                using (HttpWebResponse response = (HttpWebResponse)reqest.GetResponse())
                {
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    responseString = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return responseString;

        }

        /// <summary>
        /// Registers the current user with the partner service, using the real user name and
        /// password. A reply state of "1" or "2" marks the user as sent and stores the mobile on
        /// the server.
        /// </summary>
        private void SendInfo(string mobile)
        {
             

            //生成日期字符串以备验证时使用                 
            string date = DateTime.Now.ToString("yyyyMMddHHmmss");

            //md5用户名密码日期验证文本
            string str = "APP_KEY_PLACEHOLDER" + newuser.UserName + newuser.Password + date + @"SECRET_PLACEHOLDER";

            // The 14-digit timestamp goes into both the hash and the payload, so the receiver can
            // recompute the hash from the fields it gets.
            string md5validateText = MD5Encrypt(str);
            //需传达的内容
            string strData = md5validateText.ToLower() + "$APP_ID_PLACEHOLDER$1$$$$$$$$" + newuser.UserName + "$" + newuser.Password + "$" + newuser.Name + "$" + newuser.Email + "$$" + mobile + "$" + date;
            //编码 
            strData = "en=" + HttpUtility.UrlEncode(strData, System.Text.Encoding.GetEncoding("GB2312"));
            //post方式发送文本
            String xml = HttpPost(Properties.Settings.Default.PartnerUrl, strData);
            //读取反回的xml文件
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the reply are not fetched.
            doc.XmlResolver = null;
            try
            {
                // Malformed XML or a missing node throws, and the empty catch swallows it, so
                // failure is silent.
                doc.LoadXml(xml);
                //节点是否成功
                string state = doc.ChildNodes[1].ChildNodes[3].InnerText;
                //如果成功
                if (state == "1" || state == "2")
                {
                    Factory.Factory.UpdateIsSend(newuser.ID, true);
                    Factory.Factory.UpdateMobile(newuser.StudentID, mobile);
                }
            }
            catch
            {

            }
            
        }
        /// <summary>
        /// 向合作方注册,注册成功返回true
        /// </summary>
        public static bool SendInfo1(string mobile)
        {
            //生成日期字符串以备验证时使用                 
            string date = DateTime.Now.ToString("yyyyMMddHHmmss");

            //md5用户名密码日期验证文本
            string str = "APP_KEY_PLACEHOLDER" + @"ETL" + mobile + mobile + date + @"SECRET_PLACEHOLDER";

            // Both the hash text and the payload use the same ETL-plus-mobile fields, so they have
            // to change together.
            string md5validateText = MD5Encrypt(str);
            //需传达的内容
            string strData = md5validateText.ToLower() + "$APP_ID_PLACEHOLDER$1$$$$$$$$" + @"ETL" + mobile + "$" + mobile + "$" + newuser.Name + "$" + newuser.Email + "$$" + mobile + "$" + date;
            //编码 
            strData = "en=" + HttpUtility.UrlEncode(strData, System.Text.Encoding.GetEncoding("GB2312"));
            //post方式发送文本
            String xml = HttpPost(Properties.Settings.Default.PartnerUrl, strData);
            //读取反回的xml文件
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the reply are not fetched.
            doc.XmlResolver = null;
            try
            {
                // ChildNodes[1] assumes a declaration comes first and the root second. The state
                // is read from the root's fourth child.
                doc.LoadXml(xml);
                //节点是否成功
                string state = doc.ChildNodes[1].ChildNodes[3].InnerText;
                //如果成功
                if (state == "1" || state == "2")
                {
                    Factory.Factory.UpdateIsSend(newuser.ID, true);
                    Factory.Factory.UpdateMobile(newuser.StudentID, mobile);
                    return true;
                }
            }
            catch
            {

            }
            // Reached on an unparsable reply, a missing node or any state other than "1" or "2".
            return false;
        }


        /// <summary>
        /// Hides this window instead of closing it, so the application keeps running while the
        /// activation form is open.
        /// </summary>
        private void ShowCode()
        {
            frmvalidateCode frmvalidateCode = new frmvalidateCode();
            frmvalidateCode.Show();
            this.Hide();
        }

        private void ShowLogin()
        {
            // Relies on the login form having been set as Owner; without an owner the cast gives
            // null and Show throws.
            frmLogin frmLogin = this.Owner as frmLogin;
            frmLogin.Show();
            this.Hide();
        }


        private void ShowEtl()
        {
            WinElroNor nordeLor = new WinElroNor();
            nordeLor.Show();
            this.Hide();
        }

        /// <summary>
        /// 检测联网时间，是否在1天之内。
        /// </summary>
        /// <returns>false:上次联网后，已经有1天了，进去后要求联网；
        ///          true：可以直接进入软件</returns>
        private bool CheckNetTime()
        {
            bool result=false;
            string path = Application.StartupPath + @"//Log.cnt";
            FileInfo newFile = new FileInfo(path);
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                int checkTime = Convert.ToInt32(Factory.Factory.GetCheckTime());
                result = true;
                if (checkTime < 0)
                {
                    //异常等故障，都可以登录进行操作，待以后联网后，再处理。
                    result = true;
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                else if (checkTime == 0)//为0的时候，不能进系统，
                {
                    result = false;
                    if (File.Exists(path))
                    {
                        UpdateXml(path, checkTime.ToString());
                    }
                    else
                    {
                        CreateXml(path, checkTime.ToString());
                    }
                }
                else
                {
                    if (File.Exists(path))
                    {
                        UpdateXml(path, checkTime.ToString());
                    }
                    else
                    {
                        CreateXml(path, checkTime.ToString());
                    }

                }
            }
            else
            {
                if (File.Exists(path))
                {
                    // Log.cnt holds the XML as a serialized string, not as plain XML text.
                    string strLogCnt =BinarySerializer.BinaryLoad(path).ToString();
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(strLogCnt);
                    // LastChild is the CheckTime root. Each user element keeps checkTime first and
                    // nowTime last, which the FirstChild/LastChild reads depend on.
                    XmlNodeList rootChilds = doc.LastChild.ChildNodes;
                    bool hasUser = false;
                    foreach(XmlNode a in rootChilds)
                    {
                        if(a.Name==userid)
                        {
                            hasUser = true;
                            if (Convert.ToInt32(a.FirstChild.InnerText) == 0)
                            {
                                result = false;
                            }
                            else
                            {
                                // Only the day of the month is compared, so a login on the same
                                // date one month later does not reduce the count.
                                if (DateTime.Now.Day != Convert.ToDateTime(a.LastChild.InnerText).Day)
                                {
                                    a.FirstChild.InnerText = (Convert.ToInt32(a.FirstChild.InnerText) - 1).ToString();
                                    a.LastChild.InnerText =DateTime.Now.ToString();
                                    BinarySerializer.BinarySave(doc.InnerXml, path);
                                }
                                result = true;
                            }
                        }
                    }
                    if (!hasUser)
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 初始化文件
        /// </summary>
        private void CreateXml(string path,string checkTime)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "GB2312", null);
            doc.AppendChild(xmldecl);
            XmlElement root = doc.CreateElement("CheckTime");
            doc.AppendChild(root);
            XmlNode xmlNode = doc.CreateElement(userid);

            XmlElement xmlChecktimeKey = doc.CreateElement("checkTime");
            xmlChecktimeKey.InnerText = checkTime;
            xmlNode.AppendChild(xmlChecktimeKey);

            XmlElement xmlNowtimeKey = doc.CreateElement("nowTime");
            xmlNowtimeKey.InnerText = DateTime.Now.ToString();
            xmlNode.AppendChild(xmlNowtimeKey);

            root.AppendChild(xmlNode);
            BinarySerializer.BinarySave(doc.InnerXml, path);

        }

        /// <summary>
        /// 修改xml文件
        /// </summary>
        /// <param name="path"></param>
        private void UpdateXml(string path,string checkTime)
        {
            XmlDocument doc = new XmlDocument();
            string strLogCnt=BinarySerializer.BinaryLoad(path).ToString();
            doc.LoadXml(strLogCnt);
            XmlNodeList root=doc.LastChild.ChildNodes;
            bool hasUser = false;
            foreach(XmlNode a in root)
            {
                if(a.Name==userid)
                {
                    hasUser = true;
                    if (DateTime.Now.Day != Convert.ToDateTime(a.LastChild.InnerText).Day)
                    {
                        a.FirstChild.InnerText = checkTime;
                        a.LastChild.InnerText = DateTime.Now.ToString();
                    }
                    // Stops at the first matching element, so any duplicate entries for the same
                    // user are left unchanged.
                    break;
                }
            }
            if (!hasUser)
            {
                XmlNode xmlNode = doc.CreateElement(userid);

                XmlElement xmlChecktimeKey = doc.CreateElement("checkTime");
                xmlChecktimeKey.InnerText = checkTime;
                xmlNode.AppendChild(xmlChecktimeKey);

                XmlElement xmlNowtimeKey = doc.CreateElement("nowTime");
                xmlNowtimeKey.InnerText = DateTime.Now.ToString();
                xmlNode.AppendChild(xmlNowtimeKey);

                doc.LastChild.AppendChild(xmlNode);

            }
            
            BinarySerializer.BinarySave(doc.InnerXml, path);
        }

        /// <summary>
        /// Asks for confirmation before the window closes; choosing OK ends the whole application
        /// with Application.Exit.
        /// </summary>
        private void LoginWaitting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show("您正在登录单机版，若退出可能造成本地文件损坏而无法登录，您确认退出吗？", "确认退出登录", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                Application.Exit();
            }
        }

 
    }
}
