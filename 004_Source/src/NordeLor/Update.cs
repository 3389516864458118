using System;
using System.IO;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 从GetDownURL下载新版本到程序目录
    /// </summary>
    public class Update : Form
    {
        public static bool isok = false;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ProgressBar progressBar1;

        public Update()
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "正在下载新版本,请稍候……";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 20);
            // 
            // Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 95);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版本更新";
            this.Shown += new System.EventHandler(this.Update_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Update_Shown(object sender, EventArgs e)
        {
            try
            {
                Uri url = new Uri(Factory.Factory.GetDownURL());
                CNNWebClient client = new CNNWebClient();
                client.DownloadProgressChanged += (s, ev) => progressBar1.Value = ev.ProgressPercentage;
                client.DownloadFileCompleted += (s, ev) =>
                {
                    isok = ev.Error == null;
                    if (!isok)
                        MessageBox.Show("下载新版本失败,请稍候再试！");
                    this.Close();
                };
                client.DownloadFileAsync(url, Application.StartupPath + "\\" + Path.GetFileName(url.LocalPath));
            }
            catch
            {
                MessageBox.Show("下载新版本失败,请稍候再试！");
                this.Close();
            }
        }
    }
}
