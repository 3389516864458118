using System;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Model;

namespace NordeLor
{
    /// <summary>
    /// 证书查询:读取证书信息,未申请时显示frmCertificate,已申请时显示frmCertificateInfo
    /// </summary>
    public class frmCerWaitting : Form
    {
        public static DataTable DtCerInfo;

        private System.ComponentModel.IContainer components = null;
        private Label label1;

        public frmCerWaitting()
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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "正在加载,请稍候……";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmCerWaitting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Name = "frmCerWaitting";
            this.Text = "证书查询";
            this.Shown += new System.EventHandler(this.frmCerWaitting_Shown);
            this.ResumeLayout(false);
        }

        private void frmCerWaitting_Shown(object sender, EventArgs e)
        {
            Form frm = LoadCertificate();
            if (frm != null)
            {
                frm.MdiParent = this.MdiParent;
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            this.Close();
        }

        /// <summary>
        /// 读取本地保存的证书信息,没有时从服务器获取并保存
        /// </summary>
        public Form LoadCertificate()
        {
            string path = Application.StartupPath + "\\" + LoginWaitting.userid + "\\CertificateInfo\\Certificate .oly";
            DtCerInfo = null;
            try
            {
                if (File.Exists(path))
                {
                    DtCerInfo = BinarySerializer.BinaryLoad(path) as DataTable;
                }
                else if (NetworkInterface.GetIsNetworkAvailable())
                {
                    string id = LoginWaitting.newuser.ID.ToString();
                    DataTable dt = Factory.Factory.UserCer(id);
                    bool isShengQing = !Factory.Factory.IsCertificate(id);
                    DtCerInfo = new DataTable();
                    foreach (string column in new[] { "id", "name", "subjectid", "price", "definition", "rank", "introduce", "effact", "description", "IsShengQing" })
                    {
                        DtCerInfo.Columns.Add(column);
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        DtCerInfo.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(),
                                           dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), isShengQing);
                    }
                    if (DtCerInfo.Rows.Count != 0)
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\" + LoginWaitting.userid + "\\CertificateInfo\\");
                        BinarySerializer.BinarySave(DtCerInfo, path);
                    }
                }
                else
                {
                    MessageBox.Show("请在网络正常时使用此功能！");
                    return null;
                }
            }
            catch
            {
                MessageBox.Show("请在网络正常时使用此功能！");
                return null;
            }
            if (DtCerInfo == null || DtCerInfo.Rows.Count == 0)
            {
                MessageBox.Show("您所在的专业暂无可申请的职业技能证书！");
                return null;
            }
            if (Convert.ToBoolean(DtCerInfo.Rows[0]["IsShengQing"]))
                return new frmCertificateInfo();
            return new frmCertificate();
        }
    }
}
