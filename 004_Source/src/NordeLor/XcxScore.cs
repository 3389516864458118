using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Model;

namespace NordeLor
{
    /// <summary>
    /// 成绩单:形成性考核各模块的本地成绩(XcxScore)与已上传平台的成绩(XcxScoreStringWeb)
    /// </summary>
    public class XcxScore : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView gvScore;
        private Label lblName;

        public XcxScore()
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
            this.gvScore = new System.Windows.Forms.DataGridView();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvScore)).BeginInit();
            this.SuspendLayout();
            // 
            // gvScore
            // 
            this.gvScore.AllowUserToAddRows = false;
            this.gvScore.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvScore.BackgroundColor = System.Drawing.Color.White;
            this.gvScore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvScore.Name = "gvScore";
            this.gvScore.ReadOnly = true;
            this.gvScore.RowHeadersVisible = false;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(795, 30);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // XcxScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.gvScore);
            this.Controls.Add(this.lblName);
            this.Name = "XcxScore";
            this.Text = "成绩单";
            this.Load += new System.EventHandler(this.XcxScore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvScore)).EndInit();
            this.ResumeLayout(false);
        }

        private void XcxScore_Load(object sender, EventArgs e)
        {
            lblName.Text = LoginWaitting.newuser.Name + "(" + LoginWaitting.newuser.SubjectName + ")的形成性考核成绩单";
            List<ModuleList> list = GetScores();
            gvScore.DataSource = list;
            gvScore.Columns["ModuleId"].Visible = false;
            gvScore.Columns["AnswerString"].Visible = false;
            gvScore.Columns["QuestionCount"].Visible = false;
            gvScore.Columns["ModuleName"].HeaderText = "模块名称";
            gvScore.Columns["LocalScore"].HeaderText = "本地成绩";
            gvScore.Columns["NetScore"].HeaderText = "平台成绩";
        }

        /// <summary>
        /// 模块名称取自本地保存的考核模块列表,没有时从服务器获取
        /// </summary>
        public List<ModuleList> GetScores()
        {
            string path = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\Module\xcx\" + LoginWaitting.newuser.SubjectID + ".oly";
            DataTable modules = null;
            try
            {
                modules = File.Exists(path) ? BinarySerializer.BinaryLoad(path) as DataTable : Factory.Factory.ExamAll(Convert.ToInt32(LoginWaitting.newuser.SubjectID));
            }
            catch
            {
                MessageBox.Show("网络错误,请网络正常后重新再试！");
            }
            List<ModuleList> list = new List<ModuleList>();
            if (modules == null)
                return list;
            Dictionary<string, string> local = LoginWaitting.UserInfo.XcxScore ?? new Dictionary<string, string>();
            Dictionary<string, string> web = LoginWaitting.UserInfo.XcxScoreStringWeb ?? new Dictionary<string, string>();
            foreach (DataRow row in modules.Rows)
            {
                string id = row[0].ToString();
                list.Add(new ModuleList
                {
                    ModuleId = Convert.ToInt32(id),
                    ModuleName = row[1].ToString(),
                    LocalScore = local.ContainsKey(id) ? local[id] : "0",
                    NetScore = web.ContainsKey(id) ? web[id] : "未上传"
                });
            }
            return list;
        }
    }
}
