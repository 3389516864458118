using System;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 激活:激活码经YesNo、getifshow、UpdateSeries验证后进入主窗体
    /// </summary>
    public class frmvalidateCode : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnExit;

        public frmvalidateCode()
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
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Text = "激活码:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(84, 26);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(220, 21);
            this.txtCode.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(84, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "激活";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(164, 66);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 25);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmvalidateCode
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmvalidateCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "激活职业技能实训平台(单机版)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmvalidateCode_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            if (code == "")
            {
                MessageBox.Show("请输入激活码！");
                return;
            }
            try
            {
                int id = Factory.Factory.YesNo(code);
                if (id <= 0)
                {
                    MessageBox.Show("激活码无效,请检查后重新输入！");
                    return;
                }
                if (Factory.Factory.getifshow(code))
                {
                    MessageBox.Show("该激活码已被使用！");
                    return;
                }
                if (!Factory.Factory.UpdateSeries(id, LoginWaitting.newuser.ID, 1))
                {
                    MessageBox.Show("激活失败,请稍候再试！");
                    return;
                }
            }
            catch
            {
                MessageBox.Show("激活需要在网络正常时进行！");
                return;
            }
            MessageBox.Show("激活成功！");
            WinElroNor nordeLor = new WinElroNor();
            nordeLor.Show();
            this.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.frmvalidateCode_FormClosed);
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmvalidateCode_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
