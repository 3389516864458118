using System;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 论坛入口:打开BBSUrl给出的校内论坛
    /// </summary>
    public class FrmBBS : Form
    {
        private System.ComponentModel.IContainer components = null;
        private LinkLabel lnkUrl;
        private WebBrowser webBrowser1;

        public FrmBBS()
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
            this.lnkUrl = new System.Windows.Forms.LinkLabel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // lnkUrl
            // 
            this.lnkUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkUrl.Name = "lnkUrl";
            this.lnkUrl.Size = new System.Drawing.Size(795, 24);
            this.lnkUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUrl_LinkClicked);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // FrmBBS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.lnkUrl);
            this.Name = "FrmBBS";
            this.Text = "论坛入口";
            this.Load += new System.EventHandler(this.FrmBBS_Load);
            this.ResumeLayout(false);
        }

        private void FrmBBS_Load(object sender, EventArgs e)
        {
            try
            {
                lnkUrl.Text = Factory.Factory.BBSUrl();
                webBrowser1.Navigate(lnkUrl.Text);
            }
            catch
            {
                lnkUrl.Text = "网络错误,请网络正常后重新再试！";
            }
        }

        private void lnkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(lnkUrl.Text);
            }
            catch
            {
                MessageBox.Show("请在浏览器中打开" + lnkUrl.Text);
            }
        }
    }
}
