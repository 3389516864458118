using System;
using System.Data;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 查看通知:首页通知(GetNoticeMain)和通知列表(GetNotice)
    /// </summary>
    public class frmNoticeWaitting : Form
    {
        private DataTable notices;

        private System.ComponentModel.IContainer components = null;
        private Label lblMain;
        private DataGridView gvNotice;
        private TextBox txtContext;

        public frmNoticeWaitting()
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
            this.lblMain = new System.Windows.Forms.Label();
            this.gvNotice = new System.Windows.Forms.DataGridView();
            this.txtContext = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMain.ForeColor = System.Drawing.Color.Red;
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(795, 40);
            this.lblMain.Text = "正在加载,请稍候……";
            this.lblMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gvNotice
            // 
            this.gvNotice.AllowUserToAddRows = false;
            this.gvNotice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvNotice.BackgroundColor = System.Drawing.Color.White;
            this.gvNotice.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvNotice.Name = "gvNotice";
            this.gvNotice.ReadOnly = true;
            this.gvNotice.RowHeadersVisible = false;
            this.gvNotice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvNotice.Size = new System.Drawing.Size(795, 260);
            this.gvNotice.Columns.Add("colTitle", "标题");
            this.gvNotice.Columns.Add("colTime", "发布时间");
            this.gvNotice.Columns.Add("colUser", "发布人");
            this.gvNotice.Columns[0].FillWeight = 300;
            foreach (System.Windows.Forms.DataGridViewColumn column in this.gvNotice.Columns)
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvNotice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvNotice_CellClick);
            // 
            // txtContext
            // 
            this.txtContext.BackColor = System.Drawing.Color.White;
            this.txtContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContext.Multiline = true;
            this.txtContext.Name = "txtContext";
            this.txtContext.ReadOnly = true;
            this.txtContext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // frmNoticeWaitting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.txtContext);
            this.Controls.Add(this.gvNotice);
            this.Controls.Add(this.lblMain);
            this.Name = "frmNoticeWaitting";
            this.Text = "查看通知";
            this.Load += new System.EventHandler(this.frmNoticeWaitting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmNoticeWaitting_Load(object sender, EventArgs e)
        {
            try
            {
                lblMain.Text = Factory.Factory.GetNoticeMain();
                notices = Factory.Factory.GetNotice();
            }
            catch
            {
                lblMain.Text = "网络错误,请网络正常后重新再试！";
                return;
            }
            gvNotice.Rows.Clear();
            foreach (DataRow row in notices.Rows)
            {
                gvNotice.Rows.Add(row["Title"], row["PublishTime"], row["ByUserName"]);
            }
            if (notices.Rows.Count > 0)
            {
                txtContext.Text = notices.Rows[0]["Context"].ToString();
            }
        }

        private void gvNotice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                txtContext.Text = notices.Rows[e.RowIndex]["Title"] + "\r\n\r\n" + notices.Rows[e.RowIndex]["Context"];
            }
        }
    }
}
