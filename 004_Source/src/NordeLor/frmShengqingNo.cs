using System;
using System.Data;
using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// 无需申请证书:可把专业方向改为GetNewSubjectAndDirection给出的新方向,以UpdateSubject保存
    /// </summary>
    public class frmShengqingNo : Form
    {
        private DataTable newDt;

        private System.ComponentModel.IContainer components = null;
        private Label lblInfo;
        private Button btnOk;

        public frmShengqingNo()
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
            this.btnOk.Size = new System.Drawing.Size(120, 28);
            this.btnOk.Text = "确认更改方向";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmShengqingNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.Name = "frmShengqingNo";
            this.Text = "无需申请证书";
            this.Load += new System.EventHandler(this.frmShengqingNo_Load);
            this.ResumeLayout(false);
        }

        private void frmShengqingNo_Load(object sender, EventArgs e)
        {
            try
            {
                newDt = Factory.Factory.GetNewSubjectAndDirection(LoginWaitting.userid, LoginWaitting.password);
            }
            catch
            {
                newDt = null;
                lblInfo.Text = "您选择了无需申请证书。\r\n获取专业方向失败,请在网络正常时再试！";
                btnOk.Enabled = false;
                return;
            }
            if (newDt == null || newDt.Rows.Count == 0)
            {
                lblInfo.Text = "您选择了无需申请证书。暂无可更改的专业方向。";
                btnOk.Enabled = false;
                return;
            }
            lblInfo.Text = "您选择了无需申请证书。\r\n可更改为新的专业方向:" + newDt.Rows[0]["name2"] + "  " + newDt.Rows[0]["direction"];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SaveDirection() ? "专业方向已更改！" : "更改失败,请在网络正常时再试！");
        }

        /// <summary>
        /// 保存新的专业方向到服务器和本地用户信息
        /// </summary>
        public bool SaveDirection()
        {
            DataRow row = newDt.Rows[0];
            try
            {
                if (!Factory.Factory.UpdateSubject(row["id2"].ToString(), row["direction"].ToString(), LoginWaitting.newuser.ID.ToString()))
                    return false;
            }
            catch
            {
                return false;
            }
            LoginWaitting.newuser.SubjectID = row["id2"].ToString();
            LoginWaitting.newuser.SubjectName = row["name2"].ToString();
            LoginWaitting.newuser.Direction = row["direction"].ToString();
            LoginWaitting.listStudent[8] = LoginWaitting.newuser.SubjectName;
            LoginWaitting.listStudent[16] = LoginWaitting.newuser.SubjectID;
            LoginWaitting.listStudent[19] = LoginWaitting.newuser.Direction;
            LoginWaitting.UserInfo.UserInfoNew = LoginWaitting.listStudent;
            Model.BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
            btnOk.Enabled = false;
            return true;
        }
    }
}
