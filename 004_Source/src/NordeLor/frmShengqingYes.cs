using System;
using System.Data;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 申请证书:确认后以InsertExamInfo提交申请
    /// </summary>
    public class frmShengqingYes : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblInfo;
        private Button btnOk;

        public frmShengqingYes()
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(60, 60);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(600, 80);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(60, 160);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.Text = "确认申请";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmShengqingYes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.Name = "frmShengqingYes";
            this.Text = "申请证书";
            this.Load += new System.EventHandler(this.frmShengqingYes_Load);
            this.ResumeLayout(false);
        }

        private void frmShengqingYes_Load(object sender, EventArgs e)
        {
            DataRow row = frmCerWaitting.DtCerInfo.Rows[0];
            lblInfo.Text = "您将申请" + row["name"] + "职业技能证书,申请费用为人民币" + row["price"] + "元。\r\n确认申请请点击“确认申请”按钮。";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!Apply())
                return;
            MessageBox.Show("证书申请成功！");
            frmCertificateInfo frm = new frmCertificateInfo();
            frm.MdiParent = this.MdiParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            this.Close();
        }

        /// <summary>
        /// 提交申请,成功后把证书信息标记为已申请并保存
        /// </summary>
        public bool Apply()
        {
            DataRow row = frmCerWaitting.DtCerInfo.Rows[0];
            try
            {
                if (!Factory.Factory.InsertExamInfo(LoginWaitting.newuser.ID, Convert.ToInt32(row["id"]), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToInt32(LoginWaitting.newuser.SubjectID)))
                {
                    MessageBox.Show("证书申请失败,请稍候再试！");
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("请在网络正常时使用此功能！");
                return false;
            }
            row["IsShengQing"] = true;
            string path = Application.StartupPath + "\\" + LoginWaitting.userid + "\\CertificateInfo\\";
            System.IO.Directory.CreateDirectory(path);
            Model.BinarySerializer.BinarySave(frmCerWaitting.DtCerInfo, path + "Certificate .oly");
            return true;
        }
    }
}
