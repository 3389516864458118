using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Belvezo.Utility.Serialization.Byte;
using Model;

namespace NordeLor
{
    /// <summary>
    /// 实训练习:练习模块列表及完成进度
    /// </summary>
    public class frmModuleList : Form
    {
        /// <summary>
        /// 练习模块,列id、name、count、Answer(题目总数|完成百分比|答题记录)
        /// </summary>
        public static DataTable dt;
        /// <summary>
        /// 正在练习的模块所在行
        /// </summary>
        public static new int Location;

        private string folder = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + "\\Module\\sx\\";
        private string userfile = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + "\\Module\\sx\\" + LoginWaitting.newuser.UserName + LoginWaitting.newuser.SubjectID + ".oly";

        private System.ComponentModel.IContainer components = null;
        private DataGridView gvModule;
        private Label lblMessage;

        public frmModuleList()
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
            this.gvModule = new System.Windows.Forms.DataGridView();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvModule)).BeginInit();
            this.SuspendLayout();
            // 
            // gvModule
            // 
            this.gvModule.AllowUserToAddRows = false;
            this.gvModule.AllowUserToDeleteRows = false;
            this.gvModule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvModule.BackgroundColor = System.Drawing.Color.White;
            this.gvModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvModule.Name = "gvModule";
            this.gvModule.ReadOnly = true;
            this.gvModule.RowHeadersVisible = false;
            this.gvModule.Columns.Add("colIndex", "序号");
            this.gvModule.Columns.Add("colName", "模块名称");
            this.gvModule.Columns.Add("colCount", "题目数");
            this.gvModule.Columns.Add("colProgress", "完成进度");
            this.gvModule.Columns.Add(new System.Windows.Forms.DataGridViewButtonColumn() { Name = "colStart", HeaderText = "操作" });
            foreach (System.Windows.Forms.DataGridViewColumn column in this.gvModule.Columns)
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvModule.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvModule_CellClick);
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(795, 24);
            this.lblMessage.Text = "实训练习:请选择练习模块";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmModuleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.gvModule);
            this.Controls.Add(this.lblMessage);
            this.Name = "frmModuleList";
            this.Text = "实训练习";
            this.Load += new System.EventHandler(this.frmModuleList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvModule)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmModuleList_Load(object sender, EventArgs e)
        {
            if (!Databind())
            {
                MessageBox.Show("网络错误,请网络正常后重新再试！");
            }
        }

        /// <summary>
        /// 绑定练习模块:联网时从服务器取模块和题目数,否则读取本地保存的列表
        /// </summary>
        public bool Databind()
        {
            if (LoginWaitting.UserInfo.SxScore == null)
            {
                LoginWaitting.UserInfo.SxScore = new Dictionary<string, string>();
            }
            DataTable modules = null;
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                try
                {
                    modules = Factory.Factory.moduleAll(LoginWaitting.newuser.ID);
                }
                catch { }
            }
            if (modules != null)
            {
                dt = new DataTable();
                dt.Columns.Add("id");
                dt.Columns.Add("name");
                dt.Columns.Add("count");
                dt.Columns.Add("Answer");
                foreach (DataRow row in modules.Rows)
                {
                    string id = row[0].ToString();
                    string answer;
                    LoginWaitting.UserInfo.SxScore.TryGetValue(id, out answer);
                    dt.Rows.Add(id, row[1].ToString(), Factory.Factory.QuestionCount(Convert.ToInt32(id)).ToString(), answer ?? "");
                }
                Directory.CreateDirectory(folder);
                BinarySerializer.BinarySave(dt, userfile);
            }
            else if (File.Exists(userfile))
            {
                dt = BinarySerializer.BinaryLoad(userfile) as DataTable;
            }
            else
            {
                return false;
            }
            gvModule.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string answer = "", code = "0";
                Expand.GetQuestionDictionary(dt.Rows[i]["Answer"].ToString(), ref answer, ref code);
                gvModule.Rows.Add((i + 1).ToString(), dt.Rows[i]["name"], dt.Rows[i]["count"], code + "%", code == "0" ? "开始练习" : "继续练习");
            }
            return true;
        }

        private string ModuleFile(string moduleid, string prefix)
        {
            return folder + prefix + moduleid + ".oly";
        }

        private void gvModule_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 4)
                return;
            Location = e.RowIndex;
            string moduleid = dt.Rows[Location]["id"].ToString();
            if (!File.Exists(ModuleFile(moduleid, "")))
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("该模块尚未下载,请在网络正常时下载！");
                    return;
                }
                lblMessage.Text = "正在下载题目,请稍候……";
                lblMessage.Refresh();
                try
                {
                    DownModule(moduleid);
                }
                catch
                {
                    //没有下载完整的模块不留下题目文件,下次点击时重新下载
                    File.Delete(ModuleFile(moduleid, ""));
                    MessageBox.Show("未知错误，请检查网络状况是否正常！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                finally
                {
                    lblMessage.Text = "实训练习:请选择练习模块";
                }
            }
            WinElroNor.quesList = new QuestionList();
            WinElroNor.quesList.MdiParent = this.MdiParent;
            WinElroNor.quesList.WindowState = FormWindowState.Maximized;
            WinElroNor.quesList.Show();
            this.Close();
        }

        /// <summary>
        /// 下载模块的题目、操作题和操作题插件
        /// </summary>
        private void DownModule(string moduleid)
        {
            List<Question> questionList = Factory.Factory.Download(Convert.ToInt32(moduleid));
            Directory.CreateDirectory(folder);
            BinarySerializer.BinarySave(questionList, ModuleFile(moduleid, ""));
            Service.getService service = new Service.getService();
            List<PlugIn.OperateQuestion> operateQuestions = new List<PlugIn.OperateQuestion>();
            foreach (int id in service.GetOperateQuestionIdList(Convert.ToInt32(moduleid)))
            {
                PlugIn.OperateQuestion operateQuestion = ByteSerializer.LoadBytes<PlugIn.OperateQuestion>(service.DownloadOperateQuestion(id));
                if (operateQuestion != null) operateQuestions.Add(operateQuestion);
            }
            BinarySerializer.BinarySave(operateQuestions, ModuleFile(moduleid, "o_"));
            if (operateQuestions.Count == 0)
                return;
            Directory.CreateDirectory(Application.StartupPath + "\\PlugIn\\");
            List<string> nameList = Factory.Factory.GetFileName();
            foreach (PlugIn.OperateQuestion operateQuestion in operateQuestions)
            {
                string name = "A" + operateQuestion.PlugName.Substring(1) + "_";
                foreach (string fileName in nameList)
                {
                    string path = Application.StartupPath + "\\PlugIn\\" + fileName;
                    if (fileName.StartsWith(name) && !File.Exists(path))
                    {
                        File.WriteAllBytes(path, Factory.Factory.DownloadPlugIn(fileName));
                    }
                }
            }
        }
    }
}
