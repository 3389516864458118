using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Model;

namespace NordeLor
{
    /// <summary>
    /// 实训练习:frmModuleList.Location所指模块的题目列表
    /// </summary>
    public class QuestionList : Form
    {
        private string moduleFile;
        private string operateFile;

        private System.ComponentModel.IContainer components = null;
        private DataGridView gvQuestion;
        private Label lblModule;
        private Button btnBack;

        public QuestionList()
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
            this.gvQuestion = new System.Windows.Forms.DataGridView();
            this.lblModule = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // gvQuestion
            // 
            this.gvQuestion.AllowUserToAddRows = false;
            this.gvQuestion.AllowUserToDeleteRows = false;
            this.gvQuestion.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvQuestion.BackgroundColor = System.Drawing.Color.White;
            this.gvQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvQuestion.Name = "gvQuestion";
            this.gvQuestion.ReadOnly = true;
            this.gvQuestion.RowHeadersVisible = false;
            this.gvQuestion.Columns.Add("colIndex", "序号");
            this.gvQuestion.Columns.Add("colName", "题目");
            this.gvQuestion.Columns.Add("colType", "题型");
            this.gvQuestion.Columns.Add("colState", "状态");
            this.gvQuestion.Columns.Add(new System.Windows.Forms.DataGridViewButtonColumn() { Name = "colAnswer", HeaderText = "操作" });
            this.gvQuestion.Columns[1].FillWeight = 300;
            foreach (System.Windows.Forms.DataGridViewColumn column in this.gvQuestion.Columns)
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvQuestion.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvQuestion_CellClick);
            // 
            // lblModule
            // 
            this.lblModule.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(795, 24);
            this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(795, 28);
            this.btnBack.Text = "返回模块列表";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // QuestionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.gvQuestion);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.btnBack);
            this.Name = "QuestionList";
            this.Text = "题目列表";
            this.Load += new System.EventHandler(this.QuestionList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvQuestion)).EndInit();
            this.ResumeLayout(false);
        }

        private void QuestionList_Load(object sender, EventArgs e)
        {
            Databind();
        }

        /// <summary>
        /// 绑定题目:先客观题,后操作题,与QuestionDetail的题号一致
        /// </summary>
        public void Databind()
        {
            DataRow module = frmModuleList.dt.Rows[frmModuleList.Location];
            string folder = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + "\\Module\\sx\\";
            moduleFile = folder + module["id"] + ".oly";
            operateFile = folder + "o_" + module["id"] + ".oly";
            IList<Question> questions = File.Exists(moduleFile) ? QuestionFacade.SortQuestions(BinarySerializer.BinaryLoad(moduleFile) as List<Question>) : null;
            List<PlugIn.OperateQuestion> operateQuestions = File.Exists(operateFile) ? BinarySerializer.BinaryLoad(operateFile) as List<PlugIn.OperateQuestion> : null;
            string answer = "", code = "0";
            Dictionary<string, string> done = Expand.GetQuestionDictionary(module["Answer"].ToString(), ref answer, ref code);
            lblModule.Text = module["name"] + "    完成进度:" + code + "%";
            gvQuestion.Rows.Clear();
            int index = 1;
            foreach (Question q in questions ?? new List<Question>())
            {
                string type = q.Options.Count == 2 ? "判断题" : (q.Answer.Length > 1 ? "多选题" : "单选题");
                gvQuestion.Rows.Add(index++, q.Name, type, done.ContainsKey(q.QusetionId.ToString()) ? "已完成" : "未完成", "答题");
            }
            foreach (PlugIn.OperateQuestion q in operateQuestions ?? new List<PlugIn.OperateQuestion>())
            {
                gvQuestion.Rows.Add(index++, Regex.Replace(q.Title, "<[^>]+>", ""), "操作题", done.ContainsKey("o_" + q.Id) ? "已完成" : "未完成", "答题");
            }
        }

        private void gvQuestion_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 4)
                return;
            QuestionDetail detail = new QuestionDetail(e.RowIndex, moduleFile);
            detail.operatefilepath = operateFile;
            detail.MdiParent = this.MdiParent;
            detail.WindowState = FormWindowState.Maximized;
            detail.Show();
            this.Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            WinElroNor.ModuleList = new frmModuleList();
            WinElroNor.ModuleList.MdiParent = this.MdiParent;
            WinElroNor.ModuleList.WindowState = FormWindowState.Maximized;
            WinElroNor.ModuleList.Show();
            this.Close();
        }
    }
}
