using System;
using System.IO;
using System.Windows.Forms;
using Belvezo.Utility.Security.Files;

namespace NordeLor
{
    /// <summary>
    /// 导出学习包:把学员目录压缩为.zip,可在登录窗口导入
    /// </summary>
    public class FrmOutPutEmulate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button btnExport;

        public FrmOutPutEmulate()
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
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(60, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(600, 60);
            this.label1.Text = "学习包包含您的用户信息、题目和答题记录。\r\n在另一台电脑的登录窗口点击“导入学习包”即可继续学习。";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(60, 130);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 28);
            this.btnExport.Text = "导出学习包";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FrmOutPutEmulate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExport);
            this.Name = "FrmOutPutEmulate";
            this.Text = "导出学习包";
            this.ResumeLayout(false);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "学习包(*.zip)|*.zip";
            dialog.FileName = LoginWaitting.userid + ".zip";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(ExportPackage(dialog.FileName) ? "导出学习包成功！" : "导出学习包失败！");
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 把学员目录压缩到指定的.zip文件
        /// </summary>
        public bool ExportPackage(string zipPath)
        {
            return new DirectoryInfo(Application.StartupPath + "\\" + LoginWaitting.userid).Zip(zipPath);
        }
    }
}
