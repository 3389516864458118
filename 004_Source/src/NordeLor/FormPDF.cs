using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 辅导资料:资料列表(GetPDFList),下载到用户目录后打开
    /// </summary>
    public class FormPDF : Form
    {
        private DataTable pdfList;

        private System.ComponentModel.IContainer components = null;
        private DataGridView gvPDF;
        private Label lblMessage;

        public FormPDF()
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
            this.gvPDF = new System.Windows.Forms.DataGridView();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvPDF)).BeginInit();
            this.SuspendLayout();
            // 
            // gvPDF
            // 
            this.gvPDF.AllowUserToAddRows = false;
            this.gvPDF.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvPDF.BackgroundColor = System.Drawing.Color.White;
            this.gvPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPDF.Name = "gvPDF";
            this.gvPDF.ReadOnly = true;
            this.gvPDF.RowHeadersVisible = false;
            this.gvPDF.Columns.Add("colIndex", "序号");
            this.gvPDF.Columns.Add("colName", "资料名称");
            this.gvPDF.Columns.Add(new System.Windows.Forms.DataGridViewButtonColumn() { Name = "colOpen", HeaderText = "操作" });
            this.gvPDF.Columns[1].FillWeight = 300;
            foreach (System.Windows.Forms.DataGridViewColumn column in this.gvPDF.Columns)
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvPDF.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPDF_CellClick);
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(795, 24);
            this.lblMessage.Text = "辅导资料";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.gvPDF);
            this.Controls.Add(this.lblMessage);
            this.Name = "FormPDF";
            this.Text = "辅导资料";
            this.Load += new System.EventHandler(this.FormPDF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvPDF)).EndInit();
            this.ResumeLayout(false);
        }

        private void FormPDF_Load(object sender, EventArgs e)
        {
            try
            {
                pdfList = Factory.Factory.GetPDFList(LoginWaitting.newuser.ID);
            }
            catch
            {
                lblMessage.Text = "网络错误,请网络正常后重新再试！";
                return;
            }
            for (int i = 0; i < pdfList.Rows.Count; i++)
            {
                gvPDF.Rows.Add((i + 1).ToString(), pdfList.Rows[i]["name"], "查看");
            }
        }

        private void gvPDF_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 2)
                return;
            string path;
            try
            {
                path = DownloadPDF(e.RowIndex);
            }
            catch
            {
                MessageBox.Show("资料下载失败,请在网络正常时再试！");
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch
            {
                MessageBox.Show("资料已保存到" + path + ",请用PDF阅读器打开。");
            }
        }

        /// <summary>
        /// 把资料下载到用户目录下的PDF文件夹
        /// </summary>
        public string DownloadPDF(int index)
        {
            Uri url = new Uri(pdfList.Rows[index]["url"].ToString());
            string folder = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + "\\PDF\\";
            Directory.CreateDirectory(folder);
            string path = folder + Path.GetFileName(url.LocalPath);
            using (CNNWebClient client = new CNNWebClient())
            {
                client.DownloadFile(url, path);
            }
            return path;
        }
    }
}
