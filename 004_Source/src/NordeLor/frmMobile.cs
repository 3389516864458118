using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 登录时没有手机号的学员填写手机号,并用短信验证码确认
    /// </summary>
    public class frmMobile : Form
    {
        private string authCode;
        private string sentMobile;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox txtMobile;
        private TextBox txtCode;
        private Button btnSend;
        private Button btnOK;
        private Button btnCancel;

        public frmMobile()
        {
            InitializeComponent();
        }

        public string Mobile { get; private set; }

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
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Text = "手机号:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 64);
            this.label2.Name = "label2";
            this.label2.Text = "验证码:";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(84, 24);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(140, 21);
            this.txtMobile.TabIndex = 0;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(84, 60);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(140, 21);
            this.txtCode.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(234, 22);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 25);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "获取验证码";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(84, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(164, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // frmMobile
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMobile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请填写手机号";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string mobile = txtMobile.Text.Trim();
            if (!Regex.IsMatch(mobile, @"^1[3-9]\d{9}$"))
            {
                MessageBox.Show("请输入正确的手机号！");
                return;
            }
            try
            {
                authCode = Factory.Factory.GetAuthCode(mobile);
                sentMobile = mobile;
                MessageBox.Show("验证码已发送到您的手机,请注意查收。");
            }
            catch
            {
                MessageBox.Show("验证码发送失败,请在网络正常时再试！");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(authCode) || txtMobile.Text.Trim() != sentMobile)
            {
                MessageBox.Show("请先获取验证码！");
                return;
            }
            if (txtCode.Text.Trim() != authCode)
            {
                MessageBox.Show("验证码错误！");
                return;
            }
            Mobile = sentMobile;
            this.DialogResult = DialogResult.OK;
        }
    }
}
