/*
 * Lists the exam modules for the logged-in user in a grid, shows each module's score, and offers
 * two actions per row: start or retake the module, and upload its stored answers. Nothing loads in
 * the constructor. Load shows the loading panel and enables timer1, and the first tick runs
 * InitModule, listBind, databind and then GetExamList, which reads the module list from a per-user
 * cache file or downloads it. Clicking the operate column makes sure the module's question files
 * are cached, downloading them through a BackgroundWorker (downFile, worker_DoWork, UpdateChaji)
 * when needed, and then ShowExamDetail opens ExamDetail. The static Exam and ScoreDic, the
 * dictionaries on LoginWaitting.UserInfo (saved to UserFilePath after each change) and the two
 * path fields are the state these methods share.
 */
using Factory;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Belvezo.Utility.Serialization.Xml;
using Belvezo.Utility.Serialization.Byte;
using System.Xml;

namespace NordeLor
{
    /// <summary>
    /// Expects to run as an MDI child: CellClick, ShowExamDetail and the worker completion handler
    /// all dereference ParentForm.MainMenuStrip, so ParentForm must be set and must have a main
    /// menu strip before a row is clicked.
    /// </summary>
    public class ExamList : Form
    {
        /// <summary>
        /// Maps a module id (column 0 of Exam) to its score text. GetExamList fills it and
        /// UpdateAnswer updates it. It is assigned by reference to LoginWaitting.UserInfo.XcxScore,
        /// so both names refer to one dictionary after either of those runs.
        /// </summary>
        public static Dictionary<string, string> ScoreDic;
        public static string newname = string.Empty;
        public static CNNWebClient webClint = null;
        /// <summary>
        /// A static initializer reads LoginWaitting.newuser, so newuser must already be set the
        /// first time ExamList is touched. The path is
        /// StartupPath\UserName\StudentAnswer\ID_SubjectID.oly, and GetExamList reads and deletes
        /// that file.
        /// </summary>
        public static string xcxScore = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\StudentAnswer\" + LoginWaitting.newuser.ID.ToString() + "_" + LoginWaitting.newuser.SubjectID + ".oly";
        /// <summary>
        /// Holds the module list with columns id, name, time when DownExamlist builds it. Row i of
        /// Exam is row i of gv_ExamList because databind adds rows in the same order and sorting is
        /// turned off, so CellClick can use e.RowIndex to index this table.
        /// </summary>
        public static DataTable Exam = null;
        /// <summary>
        /// Holds the question cache file of the module chosen in CellClick. The value "" means no
        /// module is selected: listBind, ShowMessage, DeleteModuleFile and the empty-module branch
        /// of worker_DoWork all reset it to "", and ShowMessage and DeleteModuleFile skip deletion
        /// when it is "".
        /// </summary>
        private string moduleFilePath = "";
        /// <summary>
        /// Holds the second cache file for the selected module (o_&lt;id&gt;.oly). worker_DoWork
        /// writes it, and UpdateChaji reads it to decide which plugin files to fetch.
        /// </summary>
        private string operateModuleFilePath = "";
        /// <summary>
        /// Holds the id of the module clicked in the operate column. worker_DoWork converts it to
        /// int for the download calls, so it must be numeric text.
        /// </summary>
        private string moduleid = "";
        private Panel panel2;
        private Panel panel4;
        private DataGridView dgvCardModule;
        private Panel panel3;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Panel pane12;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Panel panel1;
        private DataGridView gv_ExamList;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewButtonColumn Column4;
        private DataGridViewButtonColumn Column5;
        /// <summary>
        /// Shared by every download phase. Each phase resets Value (and sometimes Maximum or Step)
        /// before it starts, because the previous phase leaves its own settings behind.
        /// </summary>
        private ProgressBar progressBar1;
        private Label label13;
        private Label lblProgress;
        private Label lblMessage;
        /// <summary>
        /// Works as a one-shot trigger: the designer sets Interval to 1000 ms, Load enables it, and
        /// InitModule disables it on the first tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private PictureBox pictureBox1;
        /// <summary>
        /// Points to the cached module list for the user's subject:
        /// StartupPath\UserName\Module\xcx\SubjectID.oly. GetExamList reads it and checks its age,
        /// and DownExamlist overwrites it.
        /// </summary>
        private string xcxmodulelist = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\Module\xcx\" + LoginWaitting.newuser.SubjectID + ".oly";
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Data loading is left to the first timer tick, so the form can
        /// be shown before any file or network access.
        /// </summary>
        public ExamList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The background thread posts ShowTimer so the loading panel comes up. The timer then
        /// fires about a second later and runs the real load on the UI thread.
        /// </summary>
        private void ExamList_Load(object sender, EventArgs e)
        {
            Thread t = new Thread(FlushThread);
            t.IsBackground = true;
            t.Start();

            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs on the background thread. BeginInvoke queues ShowTimer to the thread that owns the
        /// form, since controls may only be changed from that thread.
        /// </summary>
        private void FlushThread()
        { 
            FlushClient fc = new FlushClient(ShowTimer);
            this.BeginInvoke(fc);
        }

        /// <summary>
        /// panel1 holds the spinner image, progress bar and message. It fills pane12 above the
        /// grid, so showing it covers the list. panel2 stays hidden.
        /// </summary>
        private void ShowTimer()
        { 
            panel1.Visible = true;
            panel2.Visible = false;
        }

        /// <summary>
        /// The timer is disabled before loading starts. A MessageBox shown during the load pumps
        /// messages, and an enabled timer could then tick again and rebuild the grid while the
        /// first load is still running.
        /// </summary>
        private void InitModule()
        {            
            timer1.Enabled = false;
            if (!listBind())
            {
                MessageBox.Show("网络错误,请网络正常后重新再试！");
            }
        }

        /// <summary>
        /// Rebuilds the grid from nothing: it clears the rows and columns, then adds five columns
        /// in a fixed order (index, name, score, operate button, sync button). databind and
        /// CellClick address columns 3 and 4 by position. It returns false when databind finds no
        /// modules or when anything throws, and panel1 is hidden on every return path.
        /// </summary>
        public bool listBind()
        {
            try
            {
                // Clears any earlier selection so that a later click cannot reuse paths that
                // belong to another module.
                moduleFilePath = "";
                operateModuleFilePath = "";
                panel1.Visible = true;
                this.gv_ExamList.Rows.Clear();
                this.gv_ExamList.Columns.Clear();
                DataGridViewColumn colIndex = new DataGridViewColumn();
                colIndex.HeaderText = "序号";
                this.gv_ExamList.Columns.Add(colIndex);
                DataGridViewColumn colName = new DataGridViewColumn();
                colName.HeaderText = "模块名称";
                this.gv_ExamList.Columns.Add(colName);
                DataGridViewColumn colScore = new DataGridViewColumn();
                colScore.HeaderText = "分数";
                this.gv_ExamList.Columns.Add(colScore);
                DataGridViewButtonColumn colOperate = new DataGridViewButtonColumn();
                colOperate.HeaderText = "操作";
                this.gv_ExamList.Columns.Add(colOperate);
                DataGridViewButtonColumn colSync = new DataGridViewButtonColumn();
                colSync.HeaderText = "同步";
                this.gv_ExamList.Columns.Add(colSync);
                // A false result here means Exam was null or empty after GetExamList. InitModule
                // reports that case with the network error message.
                if (!databind())
                {
                    panel1.Visible = false;
                    return false;
                }

                panel1.Visible = false;
                return true;
            }
            catch (System.Exception)
            {
                MessageBox.Show("网络错误,请网络正常后重新再试！");
                panel1.Visible = false;
                return false;
            }
        }

        /// <summary>
        /// Calls GetExamList and adds one row per Exam row. The score cell comes from ScoreDic by
        /// module id: a value that parses to more than 100 shows as 100, any other parsed value
        /// shows as it is, text that does not parse also shows as it is, and a missing id or a null
        /// ScoreDic shows "0". For example, "130" shows 100, "85" shows "85", and an absent id
        /// shows "0". It returns true only when at least one row was added.
        /// </summary>
        public bool databind()
        {
            GetExamList();
            bool flag = false;
            if (Exam != null && Exam.Rows.Count > 0)
            {
                // The handler is removed here and added back at the end. Repeated listBind calls
                // therefore leave exactly one subscription, and removing a handler that is not
                // attached has no effect.
                this.gv_ExamList.CellClick -= new DataGridViewCellEventHandler(gv_ExamList_CellClick);
                for (int i = 0; i < Exam.Rows.Count; i++)
                {
                    DataGridViewRow dgvRow = new DataGridViewRow();
                    DataGridViewTextBoxCell cellIndex = new DataGridViewTextBoxCell();
                    // Shows a 1-based index with a leading space, so row 0 shows " 1".
                    cellIndex.Value = " " + (i + 1);
                    cellIndex.ReadOnly = false;
                    DataGridViewTextBoxCell cellScore = new DataGridViewTextBoxCell();
                    if (ScoreDic != null)
                    {
                        if (ScoreDic.ContainsKey(Exam.Rows[i][0].ToString()))
                        {
                            try
                            {
                                // Convert.ToInt32 throws on text that is not a number, and the
                                // catch below then shows the stored text unchanged.
                                if (Convert.ToInt32(ScoreDic[Exam.Rows[i][0].ToString()].ToString()) > 100)
                                {
                                    cellScore.Value = 100;
                                }
                                else
                                {
                                    cellScore.Value = ScoreDic[Exam.Rows[i][0].ToString()].ToString();
                                }
                            }
                            catch { cellScore.Value = ScoreDic[Exam.Rows[i][0].ToString()].ToString(); }
                        }
                        else
                        {
                            cellScore.Value = "0";
                        }
                    }
                    else
                    {
                        cellScore.Value = "0";
                    }
                    DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
                    //判断Web上已经考试但是没上传 然后无模块的情况。这样才就是Web没有的
                    if (LoginWaitting.UserInfo.XcxScoreString != null)
                    {
                        // UserInfo.XcxScoreString holds answer strings that were stored locally
                        // and not yet uploaded: LoadQuestion adds entries and UpdateAnswer removes
                        // them. The "(未上传)" suffix is shown exactly while an entry for this module
                        // exists.
                        if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(Exam.Rows[i][0].ToString()))
                        {
                            cellName.Value = Exam.Rows[i]["name"].ToString() + "(未上传)";
                            cellName.ReadOnly = false;
                        }
                        else
                        {
                            cellName.Value = Exam.Rows[i]["name"].ToString();
                            cellName.ReadOnly = false;
                        }
                    }
                    else
                    {
                        cellName.Value = Exam.Rows[i]["name"].ToString();
                        cellName.ReadOnly = false;
                    }
                    
                    DataGridViewButtonCell cellOperate = new DataGridViewButtonCell();
                    // Shows the retake caption ("重新考试") when UserInfo.XcxScore has this module or
                    // when the score cell is not "0", and the start caption otherwise. Either
                    // caption leads to the same handling in CellClick. XcxScore is read here
                    // without a null check; GetExamList assigns it before rows are built.
                    if (LoginWaitting.UserInfo.XcxScore.ContainsKey(Exam.Rows[i][0].ToString()))
                    {
                        cellOperate.Value = "重新考试";
                    }
                    else
                    {
                        // When the score is capped, cellScore.Value is the boxed int 100, and its
                        // ToString gives "100", so the comparison with "0" still works.
                        if (cellScore.Value.ToString() != "0")
                        {
                            cellOperate.Value = "重新考试";
                        }
                        else
                        {
                            cellOperate.Value = "开始考试";
                        }
                    }
                    DataGridViewButtonCell cellSync = new DataGridViewButtonCell();
                    cellSync.Value = "上传答案";

                    dgvRow.Cells.Add(cellIndex);
                    dgvRow.Cells.Add(cellName);
                    dgvRow.Cells.Add(cellScore);
                    dgvRow.Cells.Add(cellOperate);
                    dgvRow.Cells.Add(cellSync);
                    this.gv_ExamList.Rows.Add(dgvRow);
                }
                flag = true;
            }
            else
            {
                // With no modules, the loading panel is hidden here. The column formatting below
                // still runs on the five empty columns.
                panel1.Visible = false;
                flag = false;
            }

            // Sorting is turned off so that a grid row index always equals its Exam row index.
            // CellClick and UpdateAnswer depend on that match.
            for (int j = 0; j < this.gv_ExamList.Columns.Count; j++)
            {
                this.gv_ExamList.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Columns 0, 2, 3 and 4 get fixed widths (50, 100, 100, 100). Column 1 keeps the
            // grid's Fill mode and takes the remaining width. The header labels label2 to label6
            // in pane12 are sized to these same widths.
            this.gv_ExamList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.gv_ExamList.Columns[0].MinimumWidth = 50;
            this.gv_ExamList.Columns[0].Width = 50;
            this.gv_ExamList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gv_ExamList.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.gv_ExamList.Columns[2].MinimumWidth = 100;
            this.gv_ExamList.Columns[2].Width = 100;
            this.gv_ExamList.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gv_ExamList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.gv_ExamList.Columns[3].MinimumWidth = 100;
            this.gv_ExamList.Columns[3].Width = 100;
            this.gv_ExamList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gv_ExamList.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.gv_ExamList.Columns[4].MinimumWidth = 100;
            this.gv_ExamList.Columns[4].Width = 100;
            this.gv_ExamList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Past 12 rows, the grid shows a vertical scrollbar that narrows the visible columns.
            // label3 is narrowed and label4 to label6 are moved 18 pixels left so the overlaid
            // header labels stay over their columns.
            if (this.gv_ExamList.Rows.Count > 12)
            {
                this.gv_ExamList.BorderStyle = BorderStyle.Fixed3D;
                this.gv_ExamList.ScrollBars = ScrollBars.Vertical;
                this.label3.Width = this.label3.Width - 18;
                this.label4.Location = new Point(this.label4.Location.X - 18, this.label4.Location.Y);
                this.label5.Location = new Point(this.label5.Location.X - 18, this.label4.Location.Y);
                this.label6.Location = new Point(this.label6.Location.X - 18, this.label4.Location.Y);
            }
            this.gv_ExamList.CellClick += new DataGridViewCellEventHandler(gv_ExamList_CellClick);
            return flag;
        }

        /// <summary>
        /// Both ExamDetail static paths are cleared first, so ExamDetail never picks up a module
        /// from an earlier click. Header clicks (row -1) and empty cells only hide the loading
        /// panel. Column 3 opens a module and column 4 uploads answers; the columns are checked in
        /// two separate ifs, but one click matches at most one of them.
        /// </summary>
        private void gv_ExamList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ExamDetail.edmodulepath = "";
            ExamDetail.operatemodulePath = "";
            if (e.RowIndex >= 0)
            {
                if (this.gv_ExamList[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    panel1.Visible = false;
                    return;
                }

                // Disables the main menu while the module is being prepared. The menu is enabled
                // again when the user cancels, when the network is down and no cache exists, in
                // ShowExamDetail on success, and in worker_RunWorkerCompleted after a download.
                if (e.ColumnIndex == 3)
                {
                    Panel1Visible();
                    this.ParentForm.MainMenuStrip.Enabled = false;
                    this.panel3.Visible = false;
                    this.panel2.Visible = false;

                    if (MessageBox.Show("重新考试前会清空保存答案情况,您确定重新考试吗？", "开始考试", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        moduleid = Exam.Rows[e.RowIndex][0].ToString();
                        ExamDetail.moduleid = moduleid;
                        moduleFilePath = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\exam\" + moduleid + ".oly";
                        //接收所有答案的文件路径
                        operateModuleFilePath = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\exam\o_" + moduleid + ".oly";
                        if (!Directory.Exists(Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\exam"))
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\exam");
                        }
                        FileInfo fi = new FileInfo(moduleFilePath);
                        // Chooses one of three cases. With no cached file, it downloads when the
                        // network is available and otherwise just restores the UI. With a cache
                        // that is at least 7 days old and a network, it checks the cache against
                        // the server. In every other case it opens the cache as it is.
                        if (!fi.Exists)
                        {
                            if (NetworkInterface.GetIsNetworkAvailable())
                            {
                                downFile();
                            }
                            else
                            {
                                panel1.Visible = false;
                                this.ParentForm.MainMenuStrip.Enabled = true;
                            }
                        }
                        else
                        {
                            // Compares calendar dates only. A file last written on the 1st is
                            // checked again from the 8th onward (1st + 7 days), while on the 7th
                            // it is still used directly.
                            if (DateTime.Now.Date >= fi.LastWriteTime.Date.AddDays(7))
                            {
                                if (NetworkInterface.GetIsNetworkAvailable())
                                {
                                    // Loads both cached lists. operateDic stays an empty list when
                                    // the o_ file is missing, so its hash is taken over an empty
                                    // list.
                                    List<Question> questionList = BinarySerializer.BinaryLoad(moduleFilePath) as List<Question>;
                                    List<PlugIn.OperateQuestion> operateDic = new List<PlugIn.OperateQuestion>();
                                    if (System.IO.File.Exists(operateModuleFilePath))
                                    {
                                        operateDic = BinarySerializer.BinaryLoad(operateModuleFilePath) as List<PlugIn.OperateQuestion>;
                                    }
                                    int hascode = Factory.Factory.GetQuestionListHashCode(questionList);
                                    int hascode1 = Factory.Factory.GetQuestionListHashCode(operateDic);
                                    // Both IsUpdateQuestion calls, one with each list's hash, must
                                    // return true for the cache to be kept. In that case the
                                    // question list is written back to its file and the module
                                    // opens. If either returns false, both files are downloaded
                                    // again through downFile.
                                    if (Factory.Factory.IsUpdateQuestion(Convert.ToInt32(moduleid), hascode) && Factory.Factory.IsUpdateQuestion(Convert.ToInt32(moduleid), hascode1))
                                    {
                                        BinarySerializer.BinarySave(questionList, moduleFilePath);
                                        ExamDetail.edmodulepath = moduleFilePath;
                                        ExamDetail.operatemodulePath = operateModuleFilePath;
                                        ShowExamDetail();
                                    }
                                    else
                                    {
                                        downFile();
                                    }
                                    
                                }
                                else
                                {
                                    ExamDetail.edmodulepath = moduleFilePath;
                                    ExamDetail.operatemodulePath = operateModuleFilePath;
                                    ShowExamDetail();
                                }
                            }
                            else
                            {
                                ExamDetail.edmodulepath = moduleFilePath;
                                ExamDetail.operatemodulePath = operateModuleFilePath;
                                ShowExamDetail();
                            }
                        }
                    }
                    else
                    {
                        panel1.Visible = false;
                        this.ParentForm.MainMenuStrip.Enabled = true;
                    }
                }
                // Uploading needs the network. The row's module id is passed to LoadQuestion
                // together with the user name (not the numeric ID), and LoadQuestion returns ""
                // when nothing is stored for that module.
                if (e.ColumnIndex == 4)
                {
                    panel1.Visible = true;
                    this.panel3.Visible = false;
                    this.panel2.Visible = false;
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        try
                        {
                            string ModuleAnswer = LoadQuestion(LoginWaitting.newuser.UserName.ToString(), Exam.Rows[e.RowIndex][0].ToString());
                            if (ModuleAnswer != "")
                            {
                                //判断看学生有没有作答
                                Dictionary<string, string> dicModuleAnswer = new Dictionary<string, string>();
                                // Scores the answers. Each dictionary value is either one token or
                                // a comma-separated list, every token that equals "true" exactly
                                // (case-sensitive) adds one point, and the total is capped at 100.
                                // For example, the values "true" and "true,false,true" give 3.
                                dicModuleAnswer = Expand.GetQuestionDictionary(ModuleAnswer);
                                int rightAnswer = 0;
                                foreach (var item in dicModuleAnswer.Values)
                                {
                                    string[] scoreArry = new string[] { item };
                                    if (item.Contains(","))
                                    {
                                        scoreArry = item.Split(',');
                                    }
                                    for (int i = 0; i < scoreArry.Length; i++)
                                    {
                                        if (scoreArry[i] == "true")
                                        {
                                            rightAnswer += 1;
                                        }
                                    }
                                }
                                if (rightAnswer > 100)
                                {
                                    rightAnswer = 100;
                                }
                                // Below 60 points, the prompt first warns that the module has not
                                // been passed. Both prompts say that uploading overwrites the
                                // answers on the platform, and answering Yes to either calls
                                // UpdateAnswer with the same arguments.
                                if(rightAnswer<60){
                                    if (MessageBox.Show("该模块还没有及格,确实要上传答案吗?\n上传答案将覆盖您平台上面的答案", "上传答案", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        UpdateAnswer(e, ModuleAnswer, rightAnswer);
                                    }
                                }
                                else if (MessageBox.Show("确实要上传答案吗?\n上传答案将覆盖您平台上面的答案", "上传答案", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    UpdateAnswer(e, ModuleAnswer, rightAnswer);
                                }
                                // Runs whatever the user chose. After a successful upload,
                                // UpdateAnswer has already rebuilt the grid through listBind.
                                panel1.Visible = false;
                            }
                            else
                            {
                                MessageBox.Show("该模块已经上传过答案或该模块还没有答题！");
                                panel1.Visible = false;
                                return;
                            }
                            
                        }
                        catch(System.Exception ex) {
                            // Any exception from loading, parsing or uploading shows the raw
                            // exception text first and then a fixed message, and it leaves the
                            // grid as it was.
                            MessageBox.Show(ex.Message);
                            MessageBox.Show("网络忙，上传失败，您的考试答案已被保存在本地， 请稍候重试。");
                            panel1.Visible = false;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("该功能只有在网络正常的情况下才能使用！");
                        panel1.Visible = false;
                    }
                }
            }
            else
            {
                panel1.Visible = false;
            }
        }

        private void Panel1Visible()
        {
            panel1.Visible = true;
        }

        /// <summary>
        /// Decides where the module list comes from, then builds ScoreDic. If the cache exists and
        /// the network is up, the list is re-downloaded when the cache is at least 7 days old and
        /// then loaded from the file. If the cache exists with no network, the file is loaded. If
        /// there is no cache but a network, DownExamlist fills Exam directly. With neither, the
        /// method returns at once, leaving Exam and ScoreDic as they were (null on the first run).
        /// </summary>
        private void GetExamList()
        {
            FileInfo fi = new FileInfo(xcxmodulelist);
            FileInfo fiscore = new FileInfo(xcxScore);
            if (fi.Exists)
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    if (DateTime.Now.Date >= fi.LastWriteTime.Date.AddDays(7))
                    {
                        DownExamlist();
                    }
                    // DownExamlist has just rewritten this same file when the cache was stale, so
                    // this single load covers both the fresh and the refreshed case.
                    Exam = BinarySerializer.BinaryLoad(xcxmodulelist) as DataTable;
                }
                else
                {
                    Exam = BinarySerializer.BinaryLoad(xcxmodulelist) as DataTable;
                }
            }
            else
            {
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    DownExamlist();
                }
                else
                {
                    return;
                }
            }

            // Scores come from one of three sources, in priority order: the dictionary already
            // stored on UserInfo, the xcxScore file, or the server.
            if (LoginWaitting.UserInfo.XcxScore != null)
            {
                ScoreDic = LoginWaitting.UserInfo.XcxScore;
            }
            else
            {
                //没有跟新取当前作答文件情况
                if (fiscore.Exists)
                {
                    // The xcxScore file is copied into UserInfo, deleted, and then UserInfo is
                    // saved. Later runs therefore take the first branch, which no longer needs the
                    // file.
                    ScoreDic = new Dictionary<string, string>();
                    ScoreDic = BinarySerializer.BinaryLoad(xcxScore) as Dictionary<string, string>;
                    LoginWaitting.UserInfo.XcxScore = ScoreDic;
                    fiscore.Delete();
                    BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                }
                else
                {
                    // As a last resort, each module's answers are fetched from the server and
                    // scored with the same "true" count used for upload, but without the cap at
                    // 100; databind applies the cap when it displays the score. Modules whose
                    // parsed answers are empty get no entry, so databind shows "0" for them.
                    ScoreDic = new Dictionary<string, string>();
                    for (int i = 0; i < Exam.Rows.Count; i++)
                    { 
                        string ModuleAnswer = Factory.Factory.GetUserModuleAnswer(LoginWaitting.newuser.ID.ToString(), Exam.Rows[i][0].ToString());
                        Dictionary<string, string> dicModuleAnswer = new Dictionary<string, string>();
                        dicModuleAnswer = Expand.GetQuestionDictionary(ModuleAnswer);
                        if (dicModuleAnswer.Count > 0)
                        {
                            int rightAnswer = 0;
                            foreach (var item in dicModuleAnswer.Values)
                            {
                                string[] scoreArry = new string[] { item };
                                if (item.Contains(","))
                                {
                                    scoreArry = item.Split(',');
                                }
                                for (int t = 0; t < scoreArry.Length; t++)
                                {
                                    if (scoreArry[t] == "true")
                                    {
                                        rightAnswer += 1;
                                    }
                                }
                            }
                            ScoreDic.Add(Exam.Rows[i][0].ToString(), rightAnswer.ToString());
                        }
                    }
                    LoginWaitting.UserInfo.XcxScore = ScoreDic;
                    BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                }
            }
        }

        private void DownExamlist()
        {
            // The server table is copied by position: column 0 becomes id, column 1 becomes name
            // and column 2 becomes time, all as strings. The rest of the class reads column 0 and
            // "name" only, so the server's column order must match.
            DataTable dt = new DataTable();
            if (dt.Rows.Count > 0)
            {
                dt.Rows.Clear();
            }
            dt = Factory.Factory.ExamAll(Convert.ToInt32(Convert.ToInt32(LoginWaitting.newuser.SubjectID)));
            //如果文件夹不存在 创建新的
            if (!Directory.Exists(Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\Module\xcx\"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + @"\Module\xcx\");
            }

            Exam = new DataTable();
            if(Exam!=null){Exam.Rows.Clear();}
            Exam.Columns.Add("id", Type.GetType("System.String"));
            Exam.Columns.Add("name", Type.GetType("System.String"));
            Exam.Columns.Add("time", Type.GetType("System.String"));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Exam.Rows.Add(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString());
            }
            BinarySerializer.BinarySave(Exam, xcxmodulelist);
        }

        //得到学员该模块答案
        private string LoadQuestion(string userid, string moduleId)
        {
            try
            {
                string userAnswerUrl = Application.StartupPath + "\\" + userid + @"\StudentAnswer\" + userid + "_" + moduleId + ".oly";
                if (LoginWaitting.UserInfo.XcxScoreString != null)
                {
                    if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleId))
                    {
                        return LoginWaitting.UserInfo.XcxScoreString[moduleId];
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    if (System.IO.File.Exists(userAnswerUrl))
                    {
                        string str = Expand.LoadQuestion(userid, moduleId);
                        if (LoginWaitting.UserInfo.XcxScoreString == null)
                        {
                            LoginWaitting.UserInfo.XcxScoreString = new Dictionary<string, string>();
                        }
                        LoginWaitting.UserInfo.XcxScoreString.Add(moduleId, str);
                        System.IO.File.Delete(userAnswerUrl);
                        BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                        return str;
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        //更新答案
        private void UpdateAnswer(DataGridViewCellEventArgs e, string ModuleAnswer, int rightAnswer)
        {
            // When Factory.IsUser returns false, only the activation message is shown and nothing
            // is sent. Otherwise the answer text is passed through DES.Encode with Statics.Key and
            // then sent with SaveUserModuleAnswer.
            if (!Factory.Factory.IsUser(LoginWaitting.newuser.ID))
            {
                MessageBox.Show("激活码尚未激活不能上传成绩！");
            }
            else
            {
                string Key = Statics.Key;
                ModuleAnswer = DES.Encode(ModuleAnswer, Key);
                if (Factory.Factory.SaveUserModuleAnswer(LoginWaitting.newuser.ID.ToString(), Exam.Rows[e.RowIndex][0].ToString(), ModuleAnswer))
                {
                    MessageBox.Show("上传成功！");
                    // On success, the local state for this module is updated in four places.
                    // ScoreDic gets the new score, the XcxScoreString entry is removed (so the
                    // "(未上传)" suffix disappears and LoadQuestion returns "" for this module
                    // afterwards), XcxScoreStringWeb records the score, and XcxScore is set to
                    // ScoreDic. UserInfo is then saved and the grid rebuilt. Each remove-then-add
                    // pair simply overwrites the value.
                    if (ScoreDic == null)
                    {
                        ScoreDic = new Dictionary<string, string>();
                    }
                    if (ScoreDic.ContainsKey(Exam.Rows[e.RowIndex][0].ToString()))
                    {
                        ScoreDic.Remove(Exam.Rows[e.RowIndex][0].ToString());
                        ScoreDic.Add(Exam.Rows[e.RowIndex][0].ToString(), rightAnswer.ToString());
                    }
                    else
                    {
                        ScoreDic.Add(Exam.Rows[e.RowIndex][0].ToString(), rightAnswer.ToString());
                    }
                    //这个ScoreDic是本地的答案
                    if (LoginWaitting.UserInfo.XcxScoreString == null)
                    {
                        LoginWaitting.UserInfo.XcxScoreString = new Dictionary<string, string>();
                    }
                    if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(Exam.Rows[e.RowIndex][0].ToString()))
                    {
                        LoginWaitting.UserInfo.XcxScoreString.Remove(Exam.Rows[e.RowIndex][0].ToString());
                    }
                    if (LoginWaitting.UserInfo.XcxScoreStringWeb == null)
                    {
                        LoginWaitting.UserInfo.XcxScoreStringWeb = new Dictionary<string, string>();
                    }
                    if (LoginWaitting.UserInfo.XcxScoreStringWeb.ContainsKey(Exam.Rows[e.RowIndex][0].ToString()))
                    {
                        LoginWaitting.UserInfo.XcxScoreStringWeb.Remove(Exam.Rows[e.RowIndex][0].ToString());
                        LoginWaitting.UserInfo.XcxScoreStringWeb.Add(Exam.Rows[e.RowIndex][0].ToString(), rightAnswer.ToString());
                    }
                    else
                    {
                        LoginWaitting.UserInfo.XcxScoreStringWeb.Add(Exam.Rows[e.RowIndex][0].ToString(), rightAnswer.ToString());
                    }
                    //这个XcxScoreStringWeb才是上传到Web的
                    LoginWaitting.UserInfo.XcxScore = ScoreDic;
                    BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                    listBind();
                }
                else
                {
                    MessageBox.Show("网络忙，上传失败，您的考试答案已被保存在本地， 请稍候重试。");
                    panel1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Creates the directory at the given path when it does not exist. Despite its name and
        /// parameter, it makes a directory, not a file.
        /// </summary>
        public void ceatefile(string filename)
        {
            if (!Directory.Exists(filename))
            {
                Directory.CreateDirectory(filename);
            }
        }

        /// <summary>
        /// Runs worker_DoWork on a thread-pool thread. worker_RunWorkerCompleted is the handler
        /// that restores the grid, the menu and the loading panel afterwards.
        /// </summary>
        public void downFile()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread when the worker was started from it, so
        /// controls can be changed here directly.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panel1.Visible = false;
            this.gv_ExamList.Enabled = true;
            this.gv_ExamList.Refresh();
            this.ParentForm.MainMenuStrip.Enabled = true;
        }

        /// <summary>
        /// Resets the message and progress before the plugin step in worker_DoWork. It leaves
        /// Maximum at whatever the previous step set.
        /// </summary>
        private void SetJiCha()
        {
            this.lblMessage.Text = "正在下载技能题插件，请稍候……";
            this.lblProgress.Text = "0";
            this.progressBar1.Value = 0;
        }

        private void SetJiNeng()
        {
            this.lblMessage.Text = "正在下载技能题，请稍候……";
            this.lblProgress.Text = "0";
            this.progressBar1.Value = 0;
        }

        /// <summary>
        /// Sets Maximum back to 100 because the second download step changes it to the number of
        /// ids plus one, and that value would otherwise remain for the next download.
        /// </summary>
        private void SetKeGuan()
        {
            this.lblMessage.Text = "正在下载客观题，请稍候……";
            this.lblProgress.Text = "0";
            this.progressBar1.Maximum = 100;
            this.progressBar1.Value = 0;
        }

        /// <summary>
        /// Downloads in three steps. First the question list is fetched with Factory.Download and
        /// saved to moduleFilePath. Next each item whose id is returned by Service.getService is
        /// downloaded and turned back into an object with ByteSerializer, and items that come back
        /// null are dropped. When that list is not empty it is saved to operateModuleFilePath and
        /// UpdateChaji runs. Any exception is handed to ShowMessage on the UI thread, which deletes
        /// the partial files.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("网络异常!");
                    return;
                }

                FlushClient fc1 = new FlushClient(SetKeGuan);
                this.BeginInvoke(fc1);

                List<Question> questionList = Factory.Factory.Download(Convert.ToInt32(moduleid));
                BinarySerializer.BinarySave(questionList, moduleFilePath);
                //进度条只在界面线程上更新
                for (int i = 0; i < 100; i++)
                {
                    // The question list is already saved at this point, so these 100 steps of 10
                    // ms (about one second) do not follow the transfer. Invoke blocks until the
                    // lambda has run, so the captured i is read before the loop moves on, and the
                    // label shows 1 through 100.
                    System.Threading.Thread.Sleep(10);
                    this.Invoke(new FlushClient(() =>
                    {
                        progressBar1.Value += 1;
                        lblProgress.Text = (i + 1).ToString();
                    }));
                }
                this.Invoke(new FlushClient(() => lblProgress.Text = "100"));

                MemoryStream stream = new MemoryStream();
                FlushClient fc2 = new FlushClient(SetJiNeng);
                this.BeginInvoke(fc2);
                Service.getService service = new Service.getService();
                List<int> idList = service.GetOperateQuestionIdList(Convert.ToInt32(moduleid));
                List<PlugIn.OperateQuestion> operateQuestions = new List<PlugIn.OperateQuestion>();
                this.Invoke(new FlushClient(() =>
                {
                    // Maximum becomes the id count plus one; for example, 4 ids give 5.
                    // lblProgress then shows how many ids have been processed rather than a
                    // percentage, until it is set to "100" after the loop.
                    progressBar1.Maximum = idList.Count + 1;
                    progressBar1.Minimum = 0;
                    this.progressBar1.Value = 0;
                }));
                for (int i = 0; i < idList.Count; i++)
                {
                    byte[] bytes = service.DownloadOperateQuestion(idList[i]);
                    PlugIn.OperateQuestion operateQuestion = ByteSerializer.LoadBytes<PlugIn.OperateQuestion>(bytes);
                    if (operateQuestion != null) operateQuestions.Add(operateQuestion);
                    this.Invoke(new FlushClient(() =>
                    {
                        progressBar1.PerformStep();
                        lblProgress.Text = (i + 1).ToString();
                    }));
                }
                this.Invoke(new FlushClient(() =>
                {
                    lblProgress.Text = "100";
                    progressBar1.Value = 0;
                }));
                // The o_ file is written only when at least one item was downloaded. Otherwise no
                // o_ file is created, and ShowExamDetail then skips UpdateChaji.
                if (operateQuestions != null && operateQuestions.Count != 0)
                {
                    ExamDetail.operatemodulePath = operateModuleFilePath;
                    BinarySerializer.BinarySave(operateQuestions, operateModuleFilePath);
                    FlushClient fc3 = new FlushClient(SetJiCha);
                    this.BeginInvoke(fc3);
                    System.Threading.Thread.Sleep(1000);
                    UpdateChaji();
                }
                // An empty or null question list means the module has no questions. In that case
                // the cache file is deleted and both paths are cleared, so the next click starts a
                // fresh download. The completion handler still restores the UI.
                if (questionList != null && questionList.Count != 0)
                {
                    System.Threading.Thread.Sleep(1000);
                    FlushClient fc2a = new FlushClient(ShowExamDetail);
                    this.BeginInvoke(fc2a);
                }
                else
                {
                    MessageBox.Show("该模块暂无题目,请联系管理员!");
                    File.Delete(moduleFilePath);
                    moduleFilePath = "";
                    operateModuleFilePath = "";
                    return;
                }
            }
            catch
            {
                this.Invoke(new FlushClient(ShowMessage));
            }
        }

        /// <summary>
        /// Runs on the UI thread after a worker failure. It deletes any partly written cache files
        /// so the next click does not find them and skip the download.
        /// </summary>
        private void ShowMessage()
        {
            MessageBox.Show("未知错误，请检查网络状况是否正常！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            string deleteUrl;
            if (moduleFilePath != "")
            {
                deleteUrl = moduleFilePath;
                if (File.Exists(deleteUrl)) { File.Delete(deleteUrl); }
            }
            if (operateModuleFilePath != "")
            {
                deleteUrl = operateModuleFilePath;
                if (File.Exists(deleteUrl)) { File.Delete(deleteUrl); }
            }
            operateModuleFilePath = "";
            moduleFilePath = "";
            panel1.Visible = false;
            this.gv_ExamList.Enabled = true;
            this.gv_ExamList.Refresh();
        }

        /// <summary>
        /// Opens a module only when its question file exists. It records the path on ExamDetail,
        /// runs UpdateChaji if the o_ file exists, shows ExamDetail maximized as an MDI child of
        /// the same parent, hides this list and enables the menu again. It runs on the UI thread,
        /// so the Invoke calls inside UpdateChaji run inline from here.
        /// </summary>
        private void ShowExamDetail()
        {
            try
            {
                FileInfo fil = new FileInfo(moduleFilePath);
                // The FileInfo constructor throws for an empty path, so an empty moduleFilePath
                // ends up in DeleteModuleFile through the catch rather than through the else
                // branch.
                if (fil.Exists && moduleFilePath != "")
                {
                    ExamDetail examDetail = new ExamDetail();
                    ExamDetail.edmodulepath = moduleFilePath;
                    FileInfo fil2 = new FileInfo(operateModuleFilePath);
                    if (fil2.Exists)
                    {
                        UpdateChaji();
                    }
                    examDetail.MdiParent = this.ParentForm;
                    examDetail.WindowState = FormWindowState.Maximized;
                    examDetail.Show();
                    this.Hide();
                    this.ParentForm.MainMenuStrip.Enabled = true;
                }
                else
                {
                    DeleteModuleFile();
                }
            }
            catch
            {
                DeleteModuleFile();
            }
        }

        /// <summary>
        /// Same cleanup as ShowMessage, with a different message. Unlike ShowMessage, it does not
        /// set gv_ExamList.Enabled.
        /// </summary>
        private void DeleteModuleFile()
        {
            MessageBox.Show("系统繁忙,请稍候再试！");
            string deleteUrl;
            if (moduleFilePath != "")
            {
                deleteUrl = moduleFilePath;
                if (File.Exists(deleteUrl)) { File.Delete(deleteUrl); }
            }
            moduleFilePath = "";
            if (operateModuleFilePath != "")
            {
                deleteUrl = operateModuleFilePath;
                if (File.Exists(deleteUrl)) { File.Delete(deleteUrl); }
            }
            operateModuleFilePath = "";
            panel1.Visible = false;
            this.gv_ExamList.Refresh();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            InitModule();
        }

        /// <summary>
        /// Brings the local plugin files up to date for the items in the o_ file, at most once per
        /// calendar day, judged by the write date of PlugInVersion.xml. The progress step is 100
        /// divided by the item count using integer division: 3 items give 33 and 150 items give 0.
        /// The count is at least 1 by the time of that division, and any exception ends the method
        /// silently.
        /// </summary>
        private void UpdateChaji()
        {
            try
            {
                if (operateModuleFilePath != null && operateModuleFilePath != "")
                {
                    List<PlugIn.OperateQuestion> operateQuestions = new List<PlugIn.OperateQuestion>();

                    if (System.IO.File.Exists(operateModuleFilePath))
                    {
                        operateQuestions = BinarySerializer.BinaryLoad(operateModuleFilePath) as List<PlugIn.OperateQuestion>;
                    }

                    // When no items are found, Step is set to 100 so that a single PerformStep
                    // fills the bar. Nothing is downloaded in this case.
                    if (operateQuestions == null || operateQuestions.Count == 0)
                    {
                        this.Invoke(new FlushClient(() => progressBar1.Step = 100));
                        return;
                    }

                    int operateCount = operateQuestions.Count;
                    int step = 100 / operateCount;
                    this.Invoke(new FlushClient(() => progressBar1.Step = step));
                    string plugPath = Application.StartupPath + "\\PlugIn\\PlugInVersion.xml";
                    FileInfo fiPlug = new FileInfo(plugPath);
                    // For a missing file, FileInfo.LastWriteTime returns a placeholder date in
                    // 1601, which never equals today, so a missing version file always leads into
                    // the sync when the network is up.
                    if (fiPlug.LastWriteTime.Date != DateTime.Now.Date)
                    {
                        if (NetworkInterface.GetIsNetworkAvailable())
                        {
                            // pathList holds the files already in StartupPath\PlugIn, and nameList
                            // holds the file names returned by Factory.GetFileName. Both are
                            // matched below by substring.
                            string[] pathList = Directory.GetFiles(Application.StartupPath + "\\PlugIn\\");
                            List<string> nameList = Factory.Factory.GetFileName();
                            if (System.IO.File.Exists(plugPath))
                            {
                                XmlDocument xmlNew = new XmlDocument();
                                xmlNew.Load(plugPath);
                                foreach (PlugIn.OperateQuestion operateQuestion in operateQuestions)
                                {
                                    // Builds the plugin name by replacing the first character of
                                    // PlugName with "A"; for example, "B12" becomes "A12". An
                                    // empty PlugName makes Substring throw, which ends the whole
                                    // sync through the outer catch.
                                    string name = "A" + operateQuestion.PlugName.Substring(1, operateQuestion.PlugName.Length - 1);
                                    string version = Factory.Factory.GetPlugInVersion(name);
                                    // The entries sit under the document's last child, which is
                                    // the PlugInVersion root written by the else branch. Each
                                    // entry's first child holds its version text.
                                    XmlNodeList nList = xmlNew.LastChild.ChildNodes;
                                    bool pande = false;
                                    foreach (XmlNode nodeq in nList)
                                    {
                                        if (nodeq.Name == name)
                                        {
                                            pande = true;
                                            // Only a non-empty server version that differs from
                                            // the stored one triggers replacement. The first local
                                            // file whose path contains the name is deleted, and
                                            // the first server file name containing it is
                                            // downloaded. Matching is by substring, so the name A1
                                            // also matches a file for A12.
                                            if (nodeq.FirstChild.InnerText != version && version != "")
                                            {
                                                nodeq.FirstChild.InnerText = version;
                                                foreach (string filePath in pathList)
                                                {
                                                    if (filePath.Contains(name))
                                                    {
                                                        File.Delete(filePath);
                                                        break;
                                                    }
                                                }
                                                foreach (string fileNameString in nameList)
                                                {
                                                    if (fileNameString.Contains(name))
                                                    {
                                                        Byte[] bytes = Factory.Factory.DownloadPlugIn(fileNameString);
                                                        using (FileStream fileStream = new FileStream(Application.StartupPath + "\\PlugIn\\" + fileNameString, FileMode.Create))
                                                        {
                                                            for (int i = 0; i < bytes.Length; i++)
                                                            {
                                                                fileStream.WriteByte(bytes[i]);
                                                            }
                                                        }
                                                        this.Invoke(new FlushClient(progressBar1.PerformStep));
                                                        break;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    // A plugin without an entry is always fetched again and then
                                    // recorded as <name><Version>v</Version></name>, even when the
                                    // server version is "".
                                    if (!pande)
                                    {
                                        foreach (string filePath in pathList)
                                        {
                                            if (filePath.Contains(name))
                                            {
                                                File.Delete(filePath);
                                                break;
                                            }
                                        }
                                        foreach (string fileNameString in nameList)
                                        {
                                            if (fileNameString.Contains(name))
                                            {
                                                Byte[] bytes = Factory.Factory.DownloadPlugIn(fileNameString);
                                                using (FileStream fileStream = new FileStream(Application.StartupPath + "\\PlugIn\\" + fileNameString, FileMode.Create))
                                                {
                                                    for (int i = 0; i < bytes.Length; i++)
                                                    {
                                                        fileStream.WriteByte(bytes[i]);
                                                    }
                                                }
                                                this.Invoke(new FlushClient(progressBar1.PerformStep));
                                                break;
                                            }
                                        }
                                        XmlNode newElem = xmlNew.CreateElement(name);
                                        XmlElement newElem2 = xmlNew.CreateElement("Version");
                                        newElem2.InnerText = version;
                                        newElem.AppendChild(newElem2);
                                        xmlNew.LastChild.AppendChild(newElem);
                                    }
                                }
                                // Saving rewrites the file's date to today, so the daily check
                                // skips the sync until the next calendar day.
                                xmlNew.Save(Application.StartupPath + "\\PlugIn\\PlugInVersion.xml");
                            }
                            else
                            {
                                // With no version file, every server file is handled rather than
                                // just the needed items. The name is the part before the last "_";
                                // for example, "A12_3" gives "A12". Names without "_" are skipped,
                                // but each still advances the progress bar. Two server files
                                // sharing a prefix make versionDic.Add throw, which ends the sync
                                // through the outer catch.
                                Dictionary<string, string> versionDic = new Dictionary<string, string>();
                                foreach (string fileNameString in nameList)
                                {
                                    int num = fileNameString.LastIndexOf("_");
                                    if (num != -1)
                                    {
                                        string name = fileNameString.Substring(0, num);
                                        foreach (string filePath in pathList)
                                        {
                                            if (filePath.Contains(name))
                                            {
                                                File.Delete(filePath);
                                                break;
                                            }
                                        }
                                        // A matching local file may already have been deleted just
                                        // above, in which case this existence check is false and
                                        // the file is downloaded again.
                                        if (!File.Exists(Application.StartupPath + "\\PlugIn\\" + fileNameString))
                                        {
                                            Byte[] bytes = Factory.Factory.DownloadPlugIn(fileNameString);
                                            using (FileStream fileStream = new FileStream(Application.StartupPath + "\\PlugIn\\" + fileNameString, FileMode.Create))
                                            {
                                                for (int i = 0; i < bytes.Length; i++)
                                                {
                                                    fileStream.WriteByte(bytes[i]);
                                                }
                                            }
                                        }
                                        string version = Factory.Factory.GetPlugInVersion(name);
                                        versionDic.Add(name, version);
                                    }
                                    this.Invoke(new FlushClient(progressBar1.PerformStep));
                                }
                                // Builds the version file from the beginning: an XML declaration
                                // with GB2312 encoding, a PlugInVersion root, and one
                                // <name><Version/></name> child per plugin. This is the layout
                                // that the branch above reads through LastChild.
                                XmlDocument xmlNew = new XmlDocument();
                                XmlDeclaration xmldeclaration;
                                xmldeclaration = xmlNew.CreateXmlDeclaration("1.0", "GB2312", null);
                                xmlNew.AppendChild(xmldeclaration);
                                XmlElement xmlElem = xmlNew.CreateElement("PlugInVersion");
                                xmlNew.AppendChild(xmlElem);
                                foreach (KeyValuePair<string, string> kv in versionDic)
                                {
                                    XmlNode nodeq = xmlNew.CreateElement(kv.Key);
                                    XmlElement nodeq2 = xmlNew.CreateElement("Version");
                                    nodeq2.InnerText = kv.Value;
                                    nodeq.AppendChild(nodeq2);
                                    xmlElem.AppendChild(nodeq);
                                }
                                xmlNew.Save(Application.StartupPath + "\\PlugIn\\PlugInVersion.xml");
                            }
                            this.Invoke(new FlushClient(() => lblProgress.Text = "100"));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A parameterless callback used with Invoke and BeginInvoke so that worker-thread code can
        /// run control updates on the UI thread.
        /// </summary>
        private delegate void FlushClient();

        /// <summary>
        /// Disposes the designer container, which owns timer1, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. In pane12, label2 to label6 and then panel1 are added before
        /// gv_ExamList, and controls added earlier sit in front. The header labels therefore cover
        /// the grid's own 20-pixel header row, and panel1, when visible, covers the whole grid.
        /// panel2, with its card grid and notice, starts hidden. The timer interval is 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dgvCardModule = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pane12 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label13 = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.gv_ExamList = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardModule)).BeginInit();
            this.panel3.SuspendLayout();
            this.pane12.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ExamList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 271);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(795, 297);
            this.panel2.TabIndex = 7;
            this.panel2.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.dgvCardModule);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 36);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(795, 261);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(694, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 21);
            this.label8.TabIndex = 11;
            this.label8.Text = "同步";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Control;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(594, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 21);
            this.label9.TabIndex = 10;
            this.label9.Text = "操作";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Visible = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(494, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 21);
            this.label10.TabIndex = 9;
            this.label10.Text = "分数";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.Visible = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(50, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(449, 21);
            this.label11.TabIndex = 8;
            this.label11.Text = "模块名称";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Visible = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.Control;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(0, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 21);
            this.label12.TabIndex = 7;
            this.label12.Text = "序号";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Visible = false;
            // 
            // dgvCardModule
            // 
            this.dgvCardModule.AllowUserToAddRows = false;
            this.dgvCardModule.AllowUserToDeleteRows = false;
            this.dgvCardModule.AllowUserToResizeColumns = false;
            this.dgvCardModule.AllowUserToResizeRows = false;
            this.dgvCardModule.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCardModule.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvCardModule.ColumnHeadersHeight = 21;
            this.dgvCardModule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCardModule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvCardModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCardModule.GridColor = System.Drawing.SystemColors.Control;
            this.dgvCardModule.Location = new System.Drawing.Point(0, 0);
            this.dgvCardModule.Name = "dgvCardModule";
            this.dgvCardModule.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCardModule.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCardModule.RowHeadersVisible = false;
            this.dgvCardModule.RowTemplate.Height = 23;
            this.dgvCardModule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCardModule.Size = new System.Drawing.Size(795, 261);
            this.dgvCardModule.TabIndex = 1;
            this.dgvCardModule.Visible = false;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 126.9036F;
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 49;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column2.FillWeight = 24.97984F;
            this.Column2.HeaderText = "模块名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 443;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column3.FillWeight = 74.4791F;
            this.Column3.HeaderText = "分数";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column4.FillWeight = 108.3248F;
            this.Column4.HeaderText = "操作";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Text = "操作";
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column5.FillWeight = 165.3127F;
            this.Column5.HeaderText = "同步";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Text = "同步";
            this.Column5.Width = 98;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(795, 36);
            this.panel3.TabIndex = 0;
            this.panel3.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(4, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(631, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "提示：1，取证模块只能进行一次考试。 2，取证模块成绩60分以上才能获取证书。";
            this.label7.Visible = false;
            // 
            // pane12
            // 
            this.pane12.Controls.Add(this.label6);
            this.pane12.Controls.Add(this.label5);
            this.pane12.Controls.Add(this.label4);
            this.pane12.Controls.Add(this.label3);
            this.pane12.Controls.Add(this.label2);
            this.pane12.Controls.Add(this.panel1);
            this.pane12.Controls.Add(this.gv_ExamList);
            this.pane12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pane12.Location = new System.Drawing.Point(0, 0);
            this.pane12.Name = "pane12";
            this.pane12.Size = new System.Drawing.Size(795, 271);
            this.pane12.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(694, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "同步";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(594, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 21);
            this.label5.TabIndex = 12;
            this.label5.Text = "操作";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(494, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 21);
            this.label4.TabIndex = 11;
            this.label4.Text = "分数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(50, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(449, 21);
            this.label3.TabIndex = 10;
            this.label3.Text = "模块名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 21);
            this.label2.TabIndex = 9;
            this.label2.Text = "序号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.lblProgress);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(795, 271);
            this.panel1.TabIndex = 8;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(336, 84);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(101, 70);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(218, 184);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(332, 16);
            this.progressBar1.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(572, 186);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 15;
            this.label13.Text = "%";
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(543, 186);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(31, 10);
            this.lblProgress.TabIndex = 16;
            this.lblProgress.Text = "0";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(329, 158);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(119, 12);
            this.lblMessage.TabIndex = 13;
            this.lblMessage.Text = "正在加载,请稍候……";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gv_ExamList
            // 
            this.gv_ExamList.AllowUserToAddRows = false;
            this.gv_ExamList.AllowUserToResizeColumns = false;
            this.gv_ExamList.AllowUserToResizeRows = false;
            this.gv_ExamList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ExamList.BackgroundColor = System.Drawing.Color.White;
            this.gv_ExamList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gv_ExamList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gv_ExamList.ColumnHeadersHeight = 20;
            this.gv_ExamList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gv_ExamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ExamList.GridColor = System.Drawing.SystemColors.Control;
            this.gv_ExamList.Location = new System.Drawing.Point(0, 0);
            this.gv_ExamList.Name = "gv_ExamList";
            this.gv_ExamList.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_ExamList.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.gv_ExamList.RowHeadersVisible = false;
            this.gv_ExamList.RowTemplate.Height = 23;
            this.gv_ExamList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gv_ExamList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_ExamList.Size = new System.Drawing.Size(795, 271);
            this.gv_ExamList.TabIndex = 7;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ExamList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.pane12);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExamList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "形成性考核";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ExamList_Load);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCardModule)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pane12.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ExamList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
