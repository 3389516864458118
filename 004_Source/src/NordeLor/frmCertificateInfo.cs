using System;
using System.Data;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 已申请的证书信息
    /// </summary>
    public class frmCertificateInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private TextBox txtInfo;

        public frmCertificateInfo()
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(795, 36);
            this.lblTitle.Text = "您已申请职业技能证书";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.Color.White;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            // 
            // frmCertificateInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmCertificateInfo";
            this.Text = "证书信息";
            this.Load += new System.EventHandler(this.frmCertificateInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmCertificateInfo_Load(object sender, EventArgs e)
        {
            DataRow row = frmCerWaitting.DtCerInfo.Rows[0];
            txtInfo.Text = "证书名称:" + row["name"] + "\r\n\r\n证书等级:" + row["rank"] + "\r\n\r\n申请费用:" + row["price"] + "元"
                + "\r\n\r\n证书说明:" + row["description"] + "\r\n\r\n职业定义:" + row["definition"]
                + "\r\n\r\n申请人:" + LoginWaitting.newuser.Name + "(" + LoginWaitting.newuser.SchoolName + ")";
        }
    }
}
