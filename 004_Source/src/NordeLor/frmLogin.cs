using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Belvezo.Utility.Security.Files;

namespace NordeLor
{
    public class frmLogin : Form
    {
        public static string Version = "3.7";

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private TextBox txtSchool;
        private Button btnLogin;
        private Button btnUpdate;
        private Button btnImport;

        public frmLogin()
        {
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtSchool = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 34);
            this.label1.Name = "label1";
            this.label1.Text = "用户名:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 70);
            this.label2.Name = "label2";
            this.label2.Text = "密  码:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 106);
            this.label3.Name = "label3";
            this.label3.Text = "学校编号:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 30);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 21);
            this.txtUserName.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 66);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // txtSchool
            // 
            this.txtSchool.Location = new System.Drawing.Point(130, 102);
            this.txtSchool.Name = "txtSchool";
            this.txtSchool.Size = new System.Drawing.Size(180, 21);
            this.txtSchool.TabIndex = 2;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(40, 146);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 25);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(140, 146);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 25);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "更新本地信息";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(240, 146);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 25);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "导入学习包";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(370, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtSchool);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职业技能实训平台(单机版)登录";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            CheckVersion();
        }

        /// <summary>
        /// 版本检测,有新版本时下载
        /// </summary>
        public void CheckVersion()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
                return;
            string version;
            try
            {
                version = Factory.Factory.GetVersion();
            }
            catch
            {
                return;
            }
            if (!string.IsNullOrEmpty(version) && version != Version
                && MessageBox.Show("发现新版本" + version + ",是否现在下载?", "版本更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (Update update = new Update())
                    update.ShowDialog(this);
                if (NordeLor.Update.isok)
                {
                    MessageBox.Show("新版本已下载到程序目录,请安装后重新启动。");
                    Application.Exit();
                }
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("用户名和密码不能为空！");
                return;
            }
            int schoolId;
            if (!int.TryParse(txtSchool.Text.Trim(), out schoolId))
            {
                MessageBox.Show("请输入正确的学校编号！");
                return;
            }
            LoginWaitting waitting = new LoginWaitting(txtUserName.Text.Trim(), LoginWaitting.MD5Encrypt(txtPassword.Text), schoolId);
            waitting.Owner = this;
            waitting.Show();
            this.Hide();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == "")
            {
                MessageBox.Show("请输入用户名！");
                return;
            }
            string path = Application.StartupPath + "\\" + txtUserName.Text.Trim() + "\\User\\User.oly";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            MessageBox.Show("本地信息已清除,登录时将从服务器更新。");
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "学习包(*.zip)|*.zip";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(ImportPackage(dialog.FileName) ? "导入学习包成功！" : "导入学习包失败,请检查文件是否正确！");
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 把学习包解压到程序目录
        /// </summary>
        public bool ImportPackage(string zipPath)
        {
            return new FileInfo(zipPath).UnZip(Application.StartupPath);
        }
    }
}
