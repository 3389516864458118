using System;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public class FrmUserInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtOld;
        private TextBox txtNew;
        private TextBox txtConfirm;
        private Button btnOk;

        public FrmUserInfo()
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
            this.txtOld = new System.Windows.Forms.TextBox();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.txtConfirm = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 64);
            this.label1.Name = "label1";
            this.label1.Text = "原密码:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 100);
            this.label2.Name = "label2";
            this.label2.Text = "新密码:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 136);
            this.label3.Name = "label3";
            this.label3.Text = "确认新密码:";
            // 
            // txtOld
            // 
            this.txtOld.Location = new System.Drawing.Point(140, 60);
            this.txtOld.Name = "txtOld";
            this.txtOld.PasswordChar = '*';
            this.txtOld.Size = new System.Drawing.Size(180, 21);
            this.txtOld.TabIndex = 0;
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(140, 96);
            this.txtNew.Name = "txtNew";
            this.txtNew.PasswordChar = '*';
            this.txtNew.Size = new System.Drawing.Size(180, 21);
            this.txtNew.TabIndex = 1;
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(140, 132);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(180, 21);
            this.txtConfirm.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(140, 172);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确认修改";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmUserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOld);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmUserInfo";
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ChangePassword(txtOld.Text, txtNew.Text, txtConfirm.Text));
        }

        /// <summary>
        /// 修改密码,返回提示信息;成功后同时更新本地用户信息
        /// </summary>
        public string ChangePassword(string oldPassword, string newPassword, string confirm)
        {
            if (oldPassword == "" || newPassword == "" || confirm == "")
                return "密码不能为空！";
            if (newPassword != confirm)
                return "两次输入的新密码不一致！";
            int result;
            try
            {
                result = Factory.Factory.UpdatePassword(LoginWaitting.MD5Encrypt(oldPassword), LoginWaitting.MD5Encrypt(newPassword), LoginWaitting.newuser.ID, LoginWaitting.newuser.UserName);
            }
            catch
            {
                return "请在网络正常时使用此功能！";
            }
            if (result == 0)
                return "原密码错误！";
            if (result != 1)
                return "密码修改失败！";
            LoginWaitting.password = LoginWaitting.MD5Encrypt(newPassword);
            LoginWaitting.newuser.Password = LoginWaitting.password.ToLower();
            LoginWaitting.listStudent[2] = LoginWaitting.newuser.Password;
            LoginWaitting.UserInfo.UserInfoNew = LoginWaitting.listStudent;
            Model.BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
            txtOld.Text = txtNew.Text = txtConfirm.Text = "";
            return "密码修改成功！";
        }
    }
}
