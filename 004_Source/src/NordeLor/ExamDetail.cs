/*
 * Runs one timed exam sitting in a Windows Forms window. On load it reads a serialized question
 * bank and an optional list of operate questions from static paths, picks a random paper, lists it
 * in a tree under four category roots and starts a countdown. Whenever the user selects a node,
 * presses previous or next, submits or runs out of time, the question on screen is graded first,
 * either by reading its option controls or by asking an operate-question plugin, and only then is
 * the answer area rebuilt. Each grade goes through SavaAnswer into a per-paper record in
 * LoginWaitting.UserInfo.XcxScoreString and a score capped at 100 in ExamList.ScoreDic, and the
 * user record is written to disk every time. The static paths and moduleid are not assigned in
 * this class, so they must be set before the form loads; every exit path hands control back to the
 * shared WinElroNor.examlist form.
 */
using System;

using System.Collections;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;

using System.IO;


using System.Windows.Forms;

using Model;

using PlugIn;




namespace NordeLor

{
    /// <summary>
    /// Exam window. One instance serves one sitting: the current-node record, countdown and plugin
    /// live in instance fields, while paths, the paper and the answer dictionary are static fields
    /// shared with other forms.
    /// </summary>
    public class ExamDetail : Form

    {

        /// <summary>
        /// Designer constructor. It leaves path empty; the exam is driven by the static fields, not
        /// by any constructor argument.
        /// </summary>
        public ExamDetail()

        {

            InitializeComponent();
        }



        /// <summary>
        /// Stores the given path in the private path field; loading still reads the bank from the
        /// static edmodulepath.
        /// </summary>
        public ExamDetail(string path)//初始化导入路径

        {

            InitializeComponent();

            this.path = path;
        }



        #region 窗体设计

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_ExamTime;
        private System.Windows.Forms.Label lb_ExamTimeLeft;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Btn_Submit;
        private System.Windows.Forms.Label lb_QuestionCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Tree with four category roots filled by databind. A child node's Name holds an index
        /// that grading and navigation parse back with Convert.ToInt32: for the first three roots
        /// it is a position in arrayIndex, and for the fourth it is a position in operateQuestions.
        /// </summary>
        private System.Windows.Forms.TreeView lvQuestion;
        /// <summary>
        /// Ticks once a second (Interval 1000) to run the countdown in tmExam_Tick; getTime enables
        /// it.
        /// </summary>
        private System.Windows.Forms.Timer tmExam;
        /// <summary>
        /// Holds the option controls (rdo1..., ck1...) built by the databind methods, or the plugin
        /// panel added by SetStart. AnswerIsRight finds answers here by control name, so it must
        /// read this panel before the panel is cleared.
        /// </summary>
        private System.Windows.Forms.Panel pldanxuan;
        private System.Windows.Forms.Button btn_right;
        private System.Windows.Forms.Button butleft;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_QuestionIndex;
        /// <summary>
        /// Read-only multiline box that shows the question stem; it is hidden while an operate
        /// question is shown.
        /// </summary>
        private System.Windows.Forms.TextBox lb_QuestionTitle;
        /// <summary>
        /// Hidden by default. It is shown for operate questions, where it hosts the WebBrowser with
        /// the question text, and is hidden again for plugins whose name starts with FindError.
        /// </summary>
        private System.Windows.Forms.Panel plOperate;

        /// <summary>
        /// Owns the timer, so Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal. components owns tmExam, so disposing the form also disposes
        /// the timer.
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
        /// Designer layout. Besides placing the controls, it wires the Load, FormClosed,
        /// AfterSelect, button and timer handlers that drive the whole exam.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Btn_Submit = new System.Windows.Forms.Button();
            this.lb_QuestionCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lb_ExamTimeLeft = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_ExamTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvQuestion = new System.Windows.Forms.TreeView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.plOperate = new System.Windows.Forms.Panel();
            this.pldanxuan = new System.Windows.Forms.Panel();
            this.lb_QuestionTitle = new System.Windows.Forms.TextBox();
            this.lb_QuestionIndex = new System.Windows.Forms.Label();
            this.btn_right = new System.Windows.Forms.Button();
            this.butleft = new System.Windows.Forms.Button();
            this.tmExam = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.Btn_Submit);
            this.groupBox1.Controls.Add(this.lb_QuestionCount);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lb_ExamTimeLeft);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lb_ExamTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 42);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "考试信息";
            // 
            // Btn_Submit
            // 
            this.Btn_Submit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Submit.Location = new System.Drawing.Point(605, 12);
            this.Btn_Submit.Name = "Btn_Submit";
            this.Btn_Submit.Size = new System.Drawing.Size(75, 23);
            this.Btn_Submit.TabIndex = 6;
            this.Btn_Submit.Text = "完成考试";
            this.Btn_Submit.UseVisualStyleBackColor = true;
            this.Btn_Submit.Click += new System.EventHandler(this.Btn_Submit_Click);
            // 
            // lb_QuestionCount
            // 
            this.lb_QuestionCount.AutoSize = true;
            this.lb_QuestionCount.Location = new System.Drawing.Point(466, 19);
            this.lb_QuestionCount.Name = "lb_QuestionCount";
            this.lb_QuestionCount.Size = new System.Drawing.Size(17, 12);
            this.lb_QuestionCount.TabIndex = 5;
            this.lb_QuestionCount.Text = "80";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(400, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "题目总数:";
            // 
            // lb_ExamTimeLeft
            // 
            this.lb_ExamTimeLeft.AutoSize = true;
            this.lb_ExamTimeLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_ExamTimeLeft.ForeColor = System.Drawing.Color.Red;
            this.lb_ExamTimeLeft.Location = new System.Drawing.Point(309, 19);
            this.lb_ExamTimeLeft.Name = "lb_ExamTimeLeft";
            this.lb_ExamTimeLeft.Size = new System.Drawing.Size(0, 12);
            this.lb_ExamTimeLeft.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(243, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "剩余时间:";
            // 
            // lb_ExamTime
            // 
            this.lb_ExamTime.AutoSize = true;
            this.lb_ExamTime.Location = new System.Drawing.Point(163, 19);
            this.lb_ExamTime.Name = "lb_ExamTime";
            this.lb_ExamTime.Size = new System.Drawing.Size(41, 12);
            this.lb_ExamTime.TabIndex = 1;
            this.lb_ExamTime.Text = "90分钟";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "考试时间:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.lvQuestion);
            this.groupBox2.Location = new System.Drawing.Point(1, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 519);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "题目列表";
            // 
            // lvQuestion
            // 
            this.lvQuestion.BackColor = System.Drawing.Color.White;
            this.lvQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvQuestion.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvQuestion.Location = new System.Drawing.Point(3, 17);
            this.lvQuestion.Name = "lvQuestion";
            this.lvQuestion.Size = new System.Drawing.Size(194, 379);
            this.lvQuestion.TabIndex = 0;
            this.lvQuestion.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.lvQuestion_AfterSelect);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.plOperate);
            this.groupBox3.Controls.Add(this.pldanxuan);
            this.groupBox3.Controls.Add(this.lb_QuestionTitle);
            this.groupBox3.Controls.Add(this.lb_QuestionIndex);
            this.groupBox3.Controls.Add(this.btn_right);
            this.groupBox3.Controls.Add(this.butleft);
            this.groupBox3.Location = new System.Drawing.Point(204, 63);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 505);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "题目";
            // 
            // plOperate
            // 
            this.plOperate.AutoScroll = true;
            this.plOperate.Location = new System.Drawing.Point(21, 39);
            this.plOperate.Name = "plOperate";
            this.plOperate.Size = new System.Drawing.Size(542, 83);
            this.plOperate.TabIndex = 12;
            this.plOperate.Visible = false;
            // 
            // pldanxuan
            // 
            this.pldanxuan.AutoScroll = true;
            this.pldanxuan.Location = new System.Drawing.Point(6, 128);
            this.pldanxuan.Name = "pldanxuan";
            this.pldanxuan.Size = new System.Drawing.Size(541, 237);
            this.pldanxuan.TabIndex = 4;
            // 
            // lb_QuestionTitle
            // 
            this.lb_QuestionTitle.BackColor = System.Drawing.Color.White;
            this.lb_QuestionTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_QuestionTitle.Location = new System.Drawing.Point(18, 39);
            this.lb_QuestionTitle.Multiline = true;
            this.lb_QuestionTitle.Name = "lb_QuestionTitle";
            this.lb_QuestionTitle.ReadOnly = true;
            this.lb_QuestionTitle.Size = new System.Drawing.Size(529, 83);
            this.lb_QuestionTitle.TabIndex = 9;
            // 
            // lb_QuestionIndex
            // 
            this.lb_QuestionIndex.AutoSize = true;
            this.lb_QuestionIndex.Location = new System.Drawing.Point(16, 24);
            this.lb_QuestionIndex.Name = "lb_QuestionIndex";
            this.lb_QuestionIndex.Size = new System.Drawing.Size(41, 12);
            this.lb_QuestionIndex.TabIndex = 8;
            this.lb_QuestionIndex.Text = "label2";
            // 
            // btn_right
            // 
            this.btn_right.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_right.Location = new System.Drawing.Point(307, 373);
            this.btn_right.Name = "btn_right";
            this.btn_right.Size = new System.Drawing.Size(75, 23);
            this.btn_right.TabIndex = 6;
            this.btn_right.Text = "下一题";
            this.btn_right.UseVisualStyleBackColor = true;
            this.btn_right.Click += new System.EventHandler(this.btn_right_Click);
            // 
            // butleft
            // 
            this.butleft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butleft.Location = new System.Drawing.Point(145, 373);
            this.butleft.Name = "butleft";
            this.butleft.Size = new System.Drawing.Size(75, 23);
            this.butleft.TabIndex = 5;
            this.butleft.Text = "上一题";
            this.butleft.UseVisualStyleBackColor = true;
            this.butleft.Click += new System.EventHandler(this.butleft_Click);
            // 
            // tmExam
            // 
            this.tmExam.Interval = 1000;
            this.tmExam.Tick += new System.EventHandler(this.tmExam_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 15);
            this.panel1.TabIndex = 7;
            // 
            // ExamDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 580);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "ExamDetail";
            this.ShowIcon = false;
            this.Text = "考试";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExamDetail_FormClosed);
            this.Load += new System.EventHandler(this.ExamDetail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion



        #region 定义属性



        /// <summary>
        /// Set true at the end of a successful load and false on each path that returns to the exam
        /// list; other forms can read it through the static field.
        /// </summary>
        public static bool examForm = false;//判断是否进入考试



        /// <summary>
        /// Path of the serialized question bank. Load exits the application when it is empty, and
        /// databindczt(Question) uses its folder to find HTML pages.
        /// </summary>
        public static string edmodulepath;//考试路径,有关考试子目录




        /// <summary>
        /// Key for this paper in ExamList.ScoreDic and UserInfo.XcxScoreString, and the id getTime
        /// matches against ExamList.Exam rows.
        /// </summary>
        public static string moduleid;//试卷ID 




        /// <summary>
        /// Bank loaded by Load and ordered by QuestionFacade.SortQuestions; the entries of
        /// arrayIndex are indices into it.
        /// </summary>
        public static IList<Question> questions = null;//读取得出试卷（去除重复后）




        /// <summary>
        /// Set only by the second constructor.
        /// </summary>
        private string path = "";//考试路径




        public static DateTime examtime;//开始考试时间




        /// <summary>
        /// Started at the end of Load and closed on submit, on timeout and when the form closes.
        /// databindczt hands it the current operate question and uses its Url to build the question
        /// HTML.
        /// </summary>
        private PlugIn.ImageListener1.ImageListener listener = new PlugIn.ImageListener1.ImageListener();//进入考试后，截图考官截图功能




        /// <summary>
        /// Seconds part of the countdown. It starts at 0, so the first tick rolls it over to 59 and
        /// takes one minute off.
        /// </summary>
        private int second = 0;//考试已经进行计时





        /// <summary>
        /// Indices into questions chosen for this paper, in draw order. A child node's Name is a
        /// position in this list, not a bank index.
        /// </summary>
        public static ArrayList arrayIndex = null;//随机试卷数





        public static string newname = string.Empty;//未使用





        /// <summary>
        /// Choices made in this sitting. A question id maps to the selected letters ("A", "ACD"),
        /// and "o_" plus an operate id maps to a five-slot true/false string. The databind methods
        /// read it to restore checks, and Load clears it.
        /// </summary>
        public static Dictionary<string, string> AnswerDic = null;//答案保留





        /// <summary>
        /// Path of the serialized operate-question list; null or empty means the paper has no
        /// operate questions.
        /// </summary>
        public static string operatemodulePath;//不为空如果该套题存在操作题





        /// <summary>
        /// Operate questions for the paper, cut down to six random ones by databind when there are
        /// more; a child of the fourth root holds a position in this list.
        /// </summary>
        public List<OperateQuestion> operateQuestions;

        /// <summary>
        /// Plugin created by SetStart for the operate question on screen. OperateScore grades
        /// through it and then sets it to null, so each display is graded once.
        /// </summary>
        public PlugIn.IPlugAnswer plug = null;//当前操作题插件

        /// <summary>
        /// Set by databindczt before SetStart, which reads its PlugName.
        /// </summary>
        public PlugIn.OperateQuestion operateQuestion = null;//当前操作题
        #endregion







        #region 考试页面事件

        /// <summary>

        /// 页面加载事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void ExamDetail_Load(object sender, EventArgs e)
        {

            // Without a bank path the sitting cannot start, so the else branch reports an illegal
            // login and exits the whole application.
            if (!string.IsNullOrEmpty(edmodulepath))
            {
                #region 首次加载检测题库解密后的文件内容及路径是否可用以及合法

                // The operate file is optional. When it holds no questions it is deleted and
                // operateQuestions stays null or empty, which makes databind drop the fourth root.
                if (operatemodulePath != null && operatemodulePath != "")//操作题路径
                {
                    FileInfo fio = new FileInfo(operatemodulePath);//判断文件是否存在


                    if (fio.Exists && operatemodulePath != "")//操作题路径中文件的存在
                    {
                        // The result is cast with as, so a file that holds another type gives null
                        // here rather than an exception.
                        operateQuestions =
                        BinarySerializer.BinaryLoad(operatemodulePath) as
                        List<PlugIn.OperateQuestion>;

                        if (operateQuestions == null || operateQuestions.Count == 0)
                        {//如果获取的问题集合为空则无需加载
                            fio.Delete();//否则删除文件

                        }
                    }
                }

                FileInfo fi = new FileInfo(edmodulepath);//判断文件是否存在


                // The bank file must exist; the edmodulepath test repeats the outer check.
                if (fi.Exists && edmodulepath != "")//题库路径
                {
                    questions = BinarySerializer.BinaryLoad(edmodulepath) as
                    List<Question>;
                    // Sorting runs before the emptiness check, so the check below also covers a
                    // null result from the sort.
                    questions = QuestionFacade.SortQuestions(questions);

                    //问题集合不为空 
                    if (questions == null || questions.Count == 0)
                    {//如果获取的问题集合为空则无需加载
                        // An empty or unreadable bank is deleted and the user is sent back to the
                        // exam list to start again.
                        fi.Delete();//否则删除文件
                        MessageBox.Show("文件出现异常,请重新开始考试！");

                        // Each fallback reuses WinElroNor.examlist while it is alive; otherwise it
                        // creates a new one. Either way the list is rebound and shown maximized in
                        // the same MDI parent before this form closes.
                        if (WinElroNor.examlist == null || WinElroNor.examlist.IsDisposed)
                        {
                            examForm = false;

                            WinElroNor.examlist = new ExamList();

                            WinElroNor.examlist.databind();

                            WinElroNor.examlist.MdiParent = this.ParentForm;

                            WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                            WinElroNor.examlist.Show();

                            // Closing here, followed by return, ends the sitting before examForm
                            // is set true and before the listener starts.
                            this.Close();
                            return;
                        }
                        else
                        {
                            examForm = false;

                            WinElroNor.examlist.databind();

                            WinElroNor.examlist.MdiParent = this.ParentForm;

                            WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                            WinElroNor.examlist.Show();

                            this.Close();
                            return;
                        }
                    }
                }
                else
                {//如果文件不存在还原到试卷列表

                    // If the bank file is missing, the same fallback to the exam list runs.
                    MessageBox.Show("文件不存在,请重新开始考试！");
                    if (WinElroNor.examlist == null || WinElroNor.examlist.IsDisposed)
                    {
                        examForm = false;

                        WinElroNor.examlist = new ExamList();

                        WinElroNor.examlist.databind();

                        WinElroNor.examlist.MdiParent = this.ParentForm;

                        WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                        WinElroNor.examlist.Show();
                    }
                    else
                    {
                        examForm = false;

                        WinElroNor.examlist.databind();

                        WinElroNor.examlist.MdiParent = this.ParentForm;

                        WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                        WinElroNor.examlist.Show();
                    }
                    //不再使用上一次考试留下的题目,加载完后关闭
                    this.BeginInvoke(new MethodInvoker(this.Close));
                    // The Close just above was queued with BeginInvoke, so it runs after Load has
                    // returned; this return skips the timer, tree and listener setup.
                    return;
                }

                #endregion

                #region 1.随机显示题目  2.得到考试时间 3.初始化题目显示状态
                // Builds the paper: which questions, how long, and the tree.
                if (questions != null)
                {
                    #region 1.随机显示题目
                    // A bank of more than 50 questions gets a random paper sized by
                    // RandomQuestion, which overwrites the 50 passed in. A smaller bank uses every
                    // question in bank order, so 30 questions give arrayIndex 0..29.
                    if (questions.Count > 50)
                    {
                        arrayIndex = RandomQuestion(questions.Count, 50);
                    }
                    else
                    {
                        ArrayList array = new ArrayList();

                        for (int i = 0; i < questions.Count; i++)
                        {
                            array.Add(i);
                        }

                        arrayIndex = array;
                    }

                    // Starting a paper wipes any earlier score for it, so a retake begins at zero;
                    // the changed dictionary is saved to the user file at once.
                    if (ExamList.ScoreDic != null)
                    {
                        #region 做题后重做清空上次做题的结果
                        if (ExamList.ScoreDic.ContainsKey(moduleid))
                        {
                            ExamList.ScoreDic.Remove(moduleid);
                        }

                        LoginWaitting.UserInfo.XcxScore = ExamList.ScoreDic;

                        BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);

                        #endregion
                    }


                    #region 上次做到的记录


                    // Choices left from a previous sitting in this process are dropped.
                    if (AnswerDic != null)
                    {
                        AnswerDic.Clear();
                    }
                    else
                    {
                        AnswerDic = new Dictionary<string, string>();
                    }


                    #region 清除做题记录

                    // Calls Expand.DeleteAnswerFile with the user name and paper id, then removes
                    // and saves the paper's XcxScoreString entry, so completed marks and scores
                    // start empty.
                    Expand.DeleteAnswerFile(LoginWaitting.newuser.UserName.ToString(), moduleid);

                    if (LoginWaitting.UserInfo.XcxScoreString != null)
                    {
                        if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                        {
                            LoginWaitting.UserInfo.XcxScoreString.Remove(moduleid);
                            BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                        }
                    }
                    else
                    {
                        // XcxScoreString is created here when missing. SavaAnswer and databinddxt
                        // index it without a null check, so this must run before any grading.
                        LoginWaitting.UserInfo.XcxScoreString = new Dictionary<string, string>();
                    }

                    #endregion



                    #endregion


                    #endregion
                    #region 2.得到考试时间
                    // Reads the time limit and starts the countdown timer.
                    getTime(edmodulepath);//得到考试时间
                    #endregion
                    #region 3.初始化题目显示状态
                    // Fills the tree. It must follow the random selection because it walks
                    // arrayIndex.
                    databind();

                    // Selecting a node raises AfterSelect, which on this first call only records
                    // the node and shows its question. The first non-empty group among single
                    // choice, multiple choice and true/false is chosen, so a paper with only
                    // operate questions reaches the error branch.
                    if (lvQuestion.Nodes.Count > 0)
                    {
                        if (lvQuestion.Nodes[0].Nodes.Count > 0)
                        {
                            lvQuestion.SelectedNode = lvQuestion.Nodes[0].Nodes[0];
                        }
                        else if (lvQuestion.Nodes[1].Nodes.Count > 0)
                        {
                            lvQuestion.SelectedNode = lvQuestion.Nodes[1].Nodes[0];
                        }
                        else if (lvQuestion.Nodes[2].Nodes.Count > 0)
                        {
                            lvQuestion.SelectedNode = lvQuestion.Nodes[2].Nodes[0];
                        }
                        else
                        {
                            // No selectable question was found: the error is reported and the user
                            // falls back to the exam list.
                            MessageBox.Show("发生未知错误,请尝试重新登录！");

                            if (WinElroNor.examlist == null || WinElroNor.examlist.IsDisposed)
                            {
                                examForm = false;

                                WinElroNor.examlist = new ExamList();

                                WinElroNor.examlist.databind();

                                WinElroNor.examlist.MdiParent = this.ParentForm;

                                WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                                WinElroNor.examlist.Show();

                                this.Close();
                                return;
                            }
                            else
                            {
                                examForm = false;

                                WinElroNor.examlist.databind();

                                WinElroNor.examlist.MdiParent = this.ParentForm;

                                WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                                WinElroNor.examlist.Show();

                                this.Close();
                                return;
                            }
                        }
                    }
                    #endregion

                }
                else
                {
                    // Reached when questions is null after the checks above. The bank file is
                    // deleted and the list is shown, but this form is not closed here.
                    fi.Delete();//否则删除文件

                    MessageBox.Show("文件出现异常,请重新开始考试！");
                    if (WinElroNor.examlist == null || WinElroNor.examlist.IsDisposed)
                    {
                        examForm = false;

                        WinElroNor.examlist = new ExamList();

                        WinElroNor.examlist.databind();

                        WinElroNor.examlist.MdiParent = this.ParentForm;

                        WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                        WinElroNor.examlist.Show();
                    }
                    else
                    {
                        examForm = false;

                        WinElroNor.examlist.databind();

                        WinElroNor.examlist.MdiParent = this.ParentForm;

                        WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                        WinElroNor.examlist.Show();
                    }

                }

                // Highlights the selected node in silver; the previous and next buttons look for
                // this color when a category root is selected.
                ClearColor(lvQuestion.SelectedNode);

                #endregion

            }
            else
            {//非法登陆

                MessageBox.Show("非法登陆,请重新登陆！");

                Application.Exit();
                return;
            }



            // 截图考官录屏功能开启
            examForm = true;
            // The listener starts only once the paper is ready. Btn_Submit_Click, the timeout and
            // FormClosed close it.
            listener.Run();

        }
        /// <summary>

        /// 强制绑定数据

        /// </summary>

        private void databind()
        {
            // Failures while building the tree are swallowed, leaving whatever nodes were already
            // added.
            try
            {
                // Root order is fixed: 0 single choice, 1 multiple choice, 2 true/false, 3
                // operate. Navigation and grading test these indices directly.
                lvQuestion.Nodes.Add("单选题");
                lvQuestion.Nodes.Add("多选题");
                lvQuestion.Nodes.Add("判断题");
                lvQuestion.Nodes.Add("操作题");


                // Counters start at 1 and serve as the next display number, so each ends one above
                // its group's size.
                int dx = 1;
                int dxt = 1;
                int dxtTotal = 1;
                int panduan = 1;
                for (int i = 0; i < arrayIndex.Count; i++)
                {
                    // Classification order matters. Two options means true/false whatever the
                    // answer; otherwise a one-letter answer is single choice and a longer one is
                    // multiple choice. A question with an empty answer and more than two options
                    // gets no node. The node key is i, the position in arrayIndex.
                    if (questions[Convert.ToInt32(arrayIndex[i])].Options.Count == 2)
                    {
                        lvQuestion.Nodes[2].Nodes.Add(i.ToString(), "第" + panduan + "题(判断题)");
                        panduan++;
                    }
                    else if (questions[Convert.ToInt32(arrayIndex[i])].Answer.Length == 1)
                    {
                        lvQuestion.Nodes[0].Nodes.Add(i.ToString(), "第" + dx + "题(单选题)");
                        dx++;
                    }
                    else if (questions[Convert.ToInt32(arrayIndex[i])].Answer.Length > 1)
                    {
                        lvQuestion.Nodes[1].Nodes.Add(i.ToString(), "第" + dxt + "题(多选题)");
                        dxt++;
                    }



                }


                // Operate questions get the fourth root only when there are some; otherwise that
                // root is removed.
                if (operateQuestions != null && operateQuestions.Count != 0)
                {
                    int total = 1;
                    #region 操作题

                    //操作题题数
                    if (operateQuestions.Count > 6)
                    {
                        //随机6个不重复操作题
                        operateQuestions = RandomQuestion();
                    }


                    //遍历操作题集合
                    foreach (OperateQuestion item in operateQuestions)
                    {
                        // Keys run 0, 1, 2... in list order, so a child's Name equals both its
                        // Index and its position in the trimmed operateQuestions list.
                        lvQuestion.Nodes[3].Nodes.Add(
                           (total - 1).ToString(), "第" + dxtTotal + "题(操作题)");
                        dxtTotal++;
                        total++;
                    }

                    #endregion
                }
                else
                {
                    // After this removal lvQuestion.Nodes has only three roots, which is why other
                    // methods check operateQuestions before touching Nodes[3].
                    lvQuestion.Nodes[3].Remove();
                }

                // Subtracts the four starting values. With 20 single, 10 true/false, 20 multiple
                // and 6 operate questions the counters end at 21, 11, 21 and 7, and 11 + 21 + 21 +
                // 7 - 4 gives 56. Without operate questions that counter stays at 1, so the sum
                // still comes out right.
                lb_QuestionCount.Text = (panduan + dx + dxt + dxtTotal - 4).ToString();

            }

            catch
            {
            }


        }

        /// <summary>
        /// Draws six distinct operate questions by rejection, skipping any random index already
        /// taken. The loop ends only once six distinct indices are found, so the list must hold at
        /// least six; databind calls it only when there are more than six.
        /// </summary>
        public List<OperateQuestion> RandomQuestion()
        {
            //随机读取的操作题
            List<OperateQuestion> randomQuestion = new List<OperateQuestion>();

            ArrayList arr = new ArrayList();
            Random rd = new Random();

            while (arr.Count < 6)
            {
                //得到随机index
                int index = rd.Next(operateQuestions.Count);

                if (!arr.Contains(index))
                {
                    arr.Add(index);

                    randomQuestion.Add(operateQuestions[index]);
                }


            }


            // Draw order becomes the display order of the operate nodes.
            return randomQuestion;
        }

        /// <summary>

        /// 按题型随机抽取试题

        /// </summary>

        /// <param name="QuestionCount"></param>

        /// <param name="count"></param>

        /// <returns></returns>

        private ArrayList RandomQuestion(int QuestionCount, int count)
        {
            // A new generator for each call; the draw loop below picks bank indices until every
            // type quota is filled.
            Random rd = new Random();
            ArrayList array = new ArrayList();

            // Three counters track how many questions of each type have been drawn. The other
            // three first count the bank by type and then become the quotas.
            int dx = 0;
            int dxt = 0;
            int czt = 0;
            int danxuan = 0;
            int panduan = 0;
            int duoxuan = 0;


            //统计题库中各题型数量
            foreach (Question question in questions)
            {

                // Same classification as databind, except that single choice here also needs more
                // than two options, so the bank counts match the tree groups.
                if (question.Options.Count == 2)
                    panduan++;
                else if (question.Answer.Length == 1 && question.Options.Count > 2)
                    danxuan++;
                else if (question.Answer.Length > 1)
                    duoxuan++;
            }


            /*

             这一步十分重要
             用于判断单选题的数量

             */
            int danXuanDefault = 30;
            // An operate question is worth 5 points, so each one takes 5 single-choice slots from
            // the default 30: three operate questions leave 15. More than six sets the default to
            // 0, because databind later keeps six of them, worth 30 points.
            if (operateQuestions != null)
            {
                int dt = operateQuestions.Count;
                if (dt > 6)
                {
                    danXuanDefault = 0;
                }
                else
                {
                    danXuanDefault = danXuanDefault - dt * 5;
                }
            }



            // The bank counts are kept before the quotas are capped below.
            int temppanduan = panduan;
            int tempdanxuan = danxuan;
            int tempduoxuan = duoxuan;


            //设定100分卷配置为20单选,10判断,20多选.
            int tempdx = 20 + danXuanDefault;
            // Quotas aim for 10 true/false and 20 multiple-choice questions; a bank with fewer
            // keeps its own count.
            panduan = panduan > 10 ? 10 : panduan;
            duoxuan = duoxuan > 20 ? 20 : duoxuan;


            //20+10判断题不满足则其他题型补充


            if (panduan < 10)
            {
                // Each missing true/false point moves to single choice, so a bank with 6
                // true/false questions adds 4.
                tempdx += (10 - panduan);
            }

            //20+20多选题不满足则其他题型补充
            if (duoxuan < 20)
            {
                // A multiple-choice question is worth 2 points, so each missing one adds 2
                // single-choice slots.
                tempdx += (20 - duoxuan) * 2;
            }



            // When the bank lacks enough single-choice questions, all of them are used and the
            // shortfall is pushed onto true/false and then multiple choice.
            if (tempdanxuan <= tempdx)
            {
                // Example with no operate questions and a bank of 40 single, 15 true/false and 25
                // multiple. The quotas are 10 and 20 and tempdx is 50, so tempPanDuan is 10 + (50
                // - 40) = 20 and tempdx becomes 40. Only 15 true/false exist, and 25 - 20 = 5
                // exceeds (20 - 15) / 2 = 2, so the paper takes 15 true/false and 22 multiple.
                int tempPanDuan = (panduan + (tempdx < 20 ? 20 - tempdx : tempdx - tempdanxuan));

                tempdx = tempdanxuan;
                if (temppanduan < tempPanDuan)
                {
                    // Half the true/false shortfall, in whole questions, is asked of multiple
                    // choice when the bank has that many beyond the quota; otherwise every
                    // multiple-choice question is used.
                    if (tempduoxuan - 20 > (tempPanDuan - temppanduan) / 2)
                    {
                        panduan = temppanduan;
                        duoxuan += (tempPanDuan - temppanduan) / 2;
                    }
                    else
                    {
                        panduan = temppanduan;

                        duoxuan = tempduoxuan;
                    }
                }
                else
                {
                    panduan = tempPanDuan;
                }
            }


            // The count argument is replaced by the sum of the quotas: in the example above, 22 +
            // 15 + 40 = 77. With a large bank and three operate questions the quotas are 20, 10
            // and 35, giving 65 questions and 35 + 10 + 40 + 15 = 100 points.
            count = duoxuan + panduan + tempdx;



            // A random bank index is kept only if its type still has room and it is not already
            // chosen. The loop stops when the total is reached, so every quota must be reachable
            // from the bank.
            while (array.Count < count)
            {
                int raninex = rd.Next(QuestionCount);



                if (questions[raninex].Options.Count == 2 && dxt < panduan)//判断题
                {
                    if (!array.Contains(raninex))
                    {

                        dxt++;


                        array.Add(raninex);
                    }
                }
                else if (questions[raninex].Answer.Length == 1 && dx < tempdx && questions[raninex].Options.Count > 2)//单选题
                {
                    if (!array.Contains(raninex))
                    {
                        dx++;

                        array.Add(raninex);
                    }
                }
                else if (questions[raninex].Answer.Length > 1 && czt < duoxuan)//多选题
                {
                    if (!array.Contains(raninex))
                    {
                        czt++;

                        array.Add(raninex);
                    }
                }
            }
            // Indices stay in draw order with the types mixed; databind sorts them into groups.
            return array;
        }

        /// <summary>

        /// 考试题目集合试题分类

        /// </summary>

        /// <param name="questionlist"></param>

        /// <returns></returns>

        private List<Question> GetSingleQuetion(ArrayList questionlist)
        {
            // Keeps items with a one-character answer and skips any already in the result, as
            // judged by List.Contains. Every element of the ArrayList must be a Model.Question, or
            // the foreach cast throws.
            List<Question> singlelist = new List<Question>();

            foreach (Model.Question item in questionlist)
            {
                if (item.Answer.Length == 1)
                {
                    if (!singlelist.Contains(item))
                    {
                        singlelist.Add(item);
                    }
                }
            }

            return singlelist;

        }
        #endregion
        #region 主要方法



        /// <summary>

        /// 保存答案并计算当前成绩

        /// </summary>

        /// <param name="questionid"></param>

        /// <param name="isTrue"></param>

        private void SavaAnswer(string questionid, string isTrue)
        {



            // Starts from the stored record for this paper, decoded by Expand.LoadAnswer, so
            // earlier answers are kept.
            Dictionary<string, string> dic = new Dictionary<string, string>();



            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                    dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);

            }

            // Keeps one entry per question id; a repeat answer replaces the old value.
            if (!dic.ContainsKey(questionid))
            {

                dic.Add(questionid, isTrue);
            }
            else
            {

                //第二次做题
                dic.Remove(questionid);

                dic.Add(questionid, isTrue);
            }



            // The record is rewritten whole with Expand.ToListString. XcxScoreString must already
            // exist, which Load ensures.
            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    LoginWaitting.UserInfo.XcxScoreString.Remove(moduleid);
                }
            }
            LoginWaitting.UserInfo.XcxScoreString.Add(moduleid, Expand.ToListString(dic));


            //此处得到的score是得出的当前题库的成绩
            //保存用户成绩信息及完成题库列表(所有成绩)
            int score = 0;
            // One point per "true" token across all entries. A correct single-choice or true/false
            // answer is "true" (1 point), a correct multiple-choice answer is "true,true" (2
            // points), and an operate result such as "true,true,true,false,false" gives 3.
            foreach (string item in dic.Values)
            {
                /*
                 * 注:_20090807 修改操作题和多选题一起同时做出定义
                 *  "true," + DateTime.Now.ToString();
                   或
                 * "true,true" ; 
                 */

                string[] values = new string[] { item };
                if (item.Contains(","))
                {
                    values = item.Split(',');
                }

                for (int j = 0; j < values.Length; j++)
                {
                    if (values[j] == "true")
                    {
                        score++;
                    }
                }

            }

            // The score is capped at 100 points.
            if (score > 100)
            {
                score = 100;
            }

            //保存用户成绩


            if (ExamList.ScoreDic == null)
            {
                ExamList.ScoreDic = new Dictionary<string, string>();
            }

            // The score replaces any earlier one for this paper, and the whole user record is then
            // written to LoginWaitting.UserFilePath after every answer.
            if (ExamList.ScoreDic.ContainsKey(moduleid))
            {
                ExamList.ScoreDic.Remove(moduleid);

                ExamList.ScoreDic.Add(moduleid, score.ToString());
            }
            else
            {
                ExamList.ScoreDic.Add(moduleid, score.ToString());
            }
            LoginWaitting.UserInfo.XcxScore = ExamList.ScoreDic;

            BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
        }
        /// <summary>
        /// Last selected question node, recorded so AfterSelect can grade it when the user moves
        /// on; only a child selection updates it.
        /// </summary>
        private string nodename = "";
        private int level = 0;
        /// <summary>
        /// A parentIndex of 3 marks an operate question, which is graded through the plugin instead
        /// of AnswerIsRight.
        /// </summary>
        private int parentIndex = 0;
        private TreeNode childnode = null;

        /// <summary>

        /// 打开页面（主要为了记录第一道题是否进行操作）

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void lvQuestion_AfterSelect(object sender, TreeViewEventArgs e)
        { /* TreeNode选中以后加载试题
              * 
              * 根据随机试题数加载答案
              * 首先刷新上一个试题   */
            if (i == 0)
            {
                // Only the first selection, made by Load, reaches here. Nothing has been answered
                // yet, so the node is just recorded; it is a child, so Parent is not null.
                i++;


                nodename = lvQuestion.SelectedNode.Name;
                level = lvQuestion.SelectedNode.Level;
                parentIndex = lvQuestion.SelectedNode.Parent.Index;
                childnode = lvQuestion.SelectedNode;
            }
            else
            {


                // Grades the previous question before its controls are replaced below.
                // AnswerIsRight reads the radio buttons or check boxes still in pldanxuan, so this
                // must run before the databind call for the new node.
                if (nodename != "" && level != 0 && parentIndex != 3)
                {
                    AnswerIsRight(questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(nodename)])]);




                    //刷新状态，查看是否完成
                    refresh(parentIndex, childnode.Index);

                }

                // For an operate question the plugin gives the grade. OperateScore then clears
                // plug, so the question is graded once per display.
                if (nodename != "" && level != 0 && parentIndex == 3)
                {
                    // 处理操作题结果
                    OperateScore();
                    refreshCZT(childnode.Index);
                }

                

               // Clicking a category root leaves the record on the previous question, whose
               // controls stay on screen, so the next move grades it again with the same result.
               if (lvQuestion.SelectedNode.Level != 0)
                {
                    nodename = lvQuestion.SelectedNode.Name;
                    level = lvQuestion.SelectedNode.Level;
                    parentIndex = lvQuestion.SelectedNode.Parent.Index;
                    childnode = lvQuestion.SelectedNode;
                }

              


            }






            // Scroll bars are reset for every question; stems of 200 characters or more turn them
            // back on.
            lb_QuestionTitle.ScrollBars = ScrollBars.None;


            // Root nodes carry no question; only children are displayed.
            if (lvQuestion.SelectedNode.Level != 0)
            {
                Question q = questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(lvQuestion.SelectedNode.Name)])];





                // Restores the answer panel position that SetStart may have moved for a FindError
                // plugin.
                pldanxuan.Location = new Point(22, 128);

                lb_QuestionTitle.Visible = true;

                if (q.Name.Length >= 200)
                {
                    lb_QuestionTitle.ScrollBars = ScrollBars.Vertical;
                }

                lb_QuestionTitle.Text = q.Name;





                // The group is found by comparing the parent's text with the root labels set in
                // databind, so the two must stay identical. The other groups are collapsed, and
                // Nodes[3] is touched only when operate questions exist.
                if (lvQuestion.SelectedNode.Parent.Text == "单选题")
                {
                    lvQuestion.Nodes[1].Collapse();

                    lvQuestion.Nodes[2].Collapse();
                    if (operateQuestions != null && operateQuestions.Count != 0)
                    {
                        lvQuestion.Nodes[3].Collapse();
                    }

                    databinddx(q);
                    // Keeps the node text up to its first parenthesis and appends the point value
                    // for the type. Every child text, including the completed form written by
                    // refresh, contains a parenthesis, so IndexOf finds one here.
                    lb_QuestionIndex.Text = this.lvQuestion.SelectedNode.Text.Substring(0, this.lvQuestion.SelectedNode.Text.IndexOf("(")) + "(单选题每题1分)";

                }
                else if (lvQuestion.SelectedNode.Parent.Text == "多选题")
                {
                    lvQuestion.Nodes[0].Collapse();
                    lvQuestion.Nodes[2].Collapse();
                    if (operateQuestions != null && operateQuestions.Count != 0)
                    {
                        lvQuestion.Nodes[3].Collapse();
                    }
                    databinddxt(q);
                    lb_QuestionIndex.Text = this.lvQuestion.SelectedNode.Text.Substring(0, this.lvQuestion.SelectedNode.Text.IndexOf("(")) + "(多选题每题2分)";
                }
                else if (lvQuestion.SelectedNode.Parent.Text == "判断题")
                {
                    lvQuestion.Nodes[0].Collapse();
                    lvQuestion.Nodes[1].Collapse();
                    if (operateQuestions != null && operateQuestions.Count != 0)
                    {
                        lvQuestion.Nodes[3].Collapse();
                    }
                    databindright(q);
                    lb_QuestionIndex.Text = this.lvQuestion.SelectedNode.Text.Substring(0, this.lvQuestion.SelectedNode.Text.IndexOf("(")) + "(判断题每题1分)";

                }
                else
                {
                    lvQuestion.Nodes[0].Collapse();
                    lvQuestion.Nodes[1].Collapse();
                    lvQuestion.Nodes[2].Collapse();

                    // Operate nodes are keyed by position in operateQuestions, not through
                    // arrayIndex.
                    OperateQuestion q2 = operateQuestions[Convert.ToInt32(this.lvQuestion.SelectedNode.Name)];

                    databindczt(q2);
                    lb_QuestionIndex.Text = this.lvQuestion.SelectedNode.Text.Substring(0, this.lvQuestion.SelectedNode.Text.IndexOf("(")) + "(操作题每题5分)";
                }

                // Moves the silver highlight to the new node.
                ClearColor(lvQuestion.SelectedNode);
            }
        }



        /// <summary>
        /// Marks one node as completed when the saved record for this paper has an entry for its
        /// question id. node is the root index and childNode the child index, and the new text
        /// numbers the child by position, so the third child becomes number 3. Any stored value,
        /// right or wrong, counts as completed.
        /// </summary>
        private void refresh(int node, int childNode)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();


            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
                    if (dic.Count != 0)
                    {
                        if (dic.ContainsKey(questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.Nodes[node].Nodes[childNode].Name)])].QusetionId.ToString()))
                        {
                            this.lvQuestion.Nodes[node].Nodes[childNode].Text = "第" + (this.lvQuestion.Nodes[node].Nodes[childNode].Index + 1).ToString() + "题(已完成)";
                        }
                    }

                }
            }

        }


        /// <summary>
        /// Completed mark for an operate question. It needs both an "o_" plus Id entry in the saved
        /// record and an answer file in the startup folder named from the plugin: PlugName "MAbc_x"
        /// with Id 7 gives "AAbc_ans7.oly". TrimStart removes every leading M, not just one, and
        /// ResetAll deletes these .oly files at submit.
        /// </summary>
        private void refreshCZT(int node)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();



            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
                    if (dic.Count != 0)
                    {
                        if (dic.ContainsKey(
                            "o_" + operateQuestions[Convert.ToInt32(this.lvQuestion.Nodes[3].Nodes[node].Name)].Id.ToString()

                            ))
                        {
                            OperateQuestion operateq = operateQuestions[Convert.ToInt32(this.lvQuestion.Nodes[3].Nodes[node].Name)];
                            string plugname = operateq.PlugName.Split('_')[0].TrimStart('M');
                            string path = Application.StartupPath + @"\A" + plugname + "_ans" + operateq.Id + ".oly";

                            if (
                            File.Exists(
                            path
                                )
                            )
                            {

                                this.lvQuestion.Nodes[3].Nodes[node].Text = "第" + (this.lvQuestion.Nodes[3].Nodes[node].Index + 1).ToString() + "题(已完成)";
                            }
                        }

                    }

                }
            }

        }





        /// <summary>

        /// 单选题目绑定&显示

        /// </summary>

        /// <param name="qa"></param>

        private void databinddx(Question qa)
        {

            pldanxuan.Height = 237;
            if (qa.Name.Length >= 200)
            {
                lb_QuestionTitle.ScrollBars = ScrollBars.Vertical;
            }
            lb_QuestionTitle.Text = qa.Name;

            // The old option controls are removed here, so the caller must have graded them first.
            pldanxuan.Controls.Clear();
            plOperate.Visible = false;

            string xzstr = "";
            if (qa != null)
            {
                // A prior choice in this sitting is stored as one letter, A to F, and pre-checks
                // the matching button.
                if (AnswerDic.ContainsKey(qa.QusetionId.ToString()))
                {
                    xzstr = AnswerDic[qa.QusetionId.ToString()].ToString();
                }

                for (int i = 0; i < qa.Options.Count; i++)
                {
                    RadioButton rd = new RadioButton();
                    // AnswerIsRight looks up the names rdo1, rdo2..., so the numbering must follow
                    // option order.
                    rd.Name = "rdo" + (i + 1);




                    // Only the first six options can be restored, since the letters stop at F.
                    if (xzstr != "")
                    {
                        if (xzstr == "A" && i == 0)
                        {
                            rd.Checked = true;
                        }
                        if (xzstr == "B" && i == 1)
                        {
                            rd.Checked = true;
                        }

                        if (xzstr == "C" && i == 2)
                        {
                            rd.Checked = true;
                        }
                        if (xzstr == "D" && i == 3)
                        {
                            rd.Checked = true;
                        }

                        if (xzstr == "E" && i == 4)
                        {
                            rd.Checked = true;
                        }

                        if (xzstr == "F" && i == 5)
                        {
                            rd.Checked = true;
                        }

                    }




                    rd.TextAlign = ContentAlignment.MiddleLeft;
                    rd.Text = qa.Options[i].ToString().Trim();
                    rd.AutoSize = true;
                    // Tag holds the question id.
                    rd.Tag = qa.QusetionId;
                    rd.Left = 16;
                    if (i == 0)//位置
                    {
                        rd.Location = new Point(16, 15);
                    }
                    // Each button goes below the ones already added: y is the sum of their heights
                    // plus 15 per position. With 16-pixel buttons the second lands at 16 + 30 = 46
                    // and the third at 32 + 45 = 77.
                    if (i > 0)
                    {
                        int height = 0;
                        foreach (Control control in pldanxuan.Controls)
                        {
                            if (control is RadioButton)
                            {
                                RadioButton rdobj = (RadioButton)control;
                                height += rdobj.Height;
                            }
                        }

                        rd.Location = new Point(16, height + 15 * (i + 1));

                    }





                    pldanxuan.Controls.Add(rd);

                }


            }





            #region  改





            // Refreshes the completed marks on every single-choice node from the saved record.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
                    if (dic.Count != 0)
                    {
                        for (int i = 0; i < this.lvQuestion.Nodes[0].Nodes.Count; i++)
                        {
                            if (dic.ContainsKey(
                                questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.Nodes[0].Nodes[i].Name)])].QusetionId.ToString()))
                            {

                                this.lvQuestion.Nodes[0].Nodes[i].Text = "第" + (this.lvQuestion.Nodes[0].Nodes[i].Index + 1).ToString() + "题(已完成)";
                            }


                        }

                    }

                }
            }
            #endregion

        }
        /// <summary>
        /// First-selection flag for lvQuestion_AfterSelect. It is 0 until the first node is
        /// selected and then 1 for the rest of the form's life; the method-local loop variables
        /// named i do not touch it.
        /// </summary>
        private int i = 0;
        /// <summary>

        /// 多选题目绑定&显示

        /// </summary>

        /// <param name="q"></param>

        private void databinddxt(Question q)
        {
            pldanxuan.Height = 237;
            if (q.Name.Length >= 200)
            {
                lb_QuestionTitle.ScrollBars = ScrollBars.Vertical;
            }
            lb_QuestionTitle.Text = q.Name;
            pldanxuan.Controls.Clear();
            plOperate.Visible = false;

            char[] arr = null;
            ArrayList al = new ArrayList();
            if (q != null)
            {
                // The stored value lists the checked letters in option order, such as "ACD", and
                // each character pre-checks the box at its position.
                if (AnswerDic.ContainsKey(q.QusetionId.ToString()))
                {
                    arr = AnswerDic[q.QusetionId.ToString()].ToCharArray();

                }

                if (arr != null)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        al.Add(arr[i].ToString());
                    }
                }

                for (int i = 0; i < q.Options.Count; i++)
                {
                    CheckBox cb = new CheckBox();
                    // The names ck1, ck2... must match the lookup in the multiple-choice branch of
                    // AnswerIsRight.
                    cb.Name = "ck" + (i + 1);
                    if (arr != null)
                    {
                        if (al.Contains("A") && i == 0)
                        {
                            cb.Checked = true;
                        }
                        if (al.Contains("B") && i == 1)
                        {
                            cb.Checked = true;
                        }

                        if (al.Contains("C") && i == 2)
                        {
                            cb.Checked = true;
                        }
                        if (al.Contains("D") && i == 3)
                        {
                            cb.Checked = true;
                        }

                        if (al.Contains("E") && i == 4)
                        {
                            cb.Checked = true;
                        }

                        if (al.Contains("F") && i == 5)
                        {
                            cb.Checked = true;
                        }

                    }
                    cb.TextAlign = ContentAlignment.MiddleLeft;



                    cb.Text = q.Options[i].ToString().Trim();





                    cb.AutoSize = true;
                    cb.Tag = q.QusetionId;

                    if (i == 0)
                    {
                        cb.Location = new Point(16, 15);
                    }
                    if (i > 0)
                    {
                        int height = 0;
                        foreach (Control control in pldanxuan.Controls)
                        {
                            if (control is CheckBox)
                            {
                                CheckBox rdobj = (CheckBox)control;
                                height += rdobj.Height;
                            }
                        }

                        // Same stacking rule as databinddx, summing check box heights instead.
                        cb.Location = new Point(16, height + 15 * (i + 1));

                    }
                    cb.Left = 16;
                    pldanxuan.Controls.Add(cb);
                }
            }


            #region
            Dictionary<string, string> dic = new Dictionary<string, string>();


            // XcxScoreString is used here without a null check, relying on Load having created it.
            if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
            {
                dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
            }

            if (dic.Count != 0)
            {
                for (int i = 0; i < this.lvQuestion.Nodes[1].Nodes.Count; i++)
                {
                    if (dic.ContainsKey(
                        questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.Nodes[1].Nodes[i].Name)])].QusetionId.ToString()))
                    {

                        this.lvQuestion.Nodes[1].Nodes[i].Text = "第" + (this.lvQuestion.Nodes[1].Nodes[i].Index + 1).ToString() + "题(已完成)";
                    }


                }

            }
            #endregion
        }

        /// <summary>

        /// 判断题目绑定

        /// </summary>

        /// <param name="qa"></param>

        private void databindright(Question qa)
        {

            // A true/false question has two options, so only A and B are restored. AfterSelect
            // sets the stem before this call.
            pldanxuan.Height = 237;
            pldanxuan.Controls.Clear();
            plOperate.Visible = false;
            string xzstr = "";
            if (qa != null)
            {
                if (AnswerDic.ContainsKey(qa.QusetionId.ToString()))
                {
                    xzstr = AnswerDic[qa.QusetionId.ToString()].ToString();

                }
                for (int i = 0; i < qa.Options.Count; i++)
                {
                    RadioButton rd = new RadioButton();
                    // Uses the same rdo names as single choice; AnswerIsRight grades them through
                    // its one-letter branch when the answer is a single letter.
                    rd.Name = "rdo" + (i + 1);
                    if (xzstr != "")
                    {
                        if (xzstr == "A" && i == 0)
                        {
                            rd.Checked = true;
                        }
                        if (xzstr == "B" && i == 1)
                        {
                            rd.Checked = true;
                        }
                    }

                    rd.TextAlign = ContentAlignment.MiddleLeft;
                    rd.Text = qa.Options[i].ToString().Trim();
                    rd.AutoSize = true;
                    rd.Tag = qa.QusetionId;
                    rd.Left = 16;
                    if (i == 0)
                    {
                        rd.Location = new Point(16, 15);
                    }
                    if (i > 0)
                    {
                        int height = 0;
                        foreach (Control control in pldanxuan.Controls)
                        {
                            if (control is RadioButton)
                            {
                                RadioButton rdobj = (RadioButton)control;
                                height += rdobj.Height;
                            }
                        }

                        rd.Location = new Point(16, height + 15 * (i + 1));
                    }
                    pldanxuan.Controls.Add(rd);
                }
            }


            #region  改

            // Completed marks for the true/false group.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
                    if (dic.Count != 0)
                    {
                        for (int i = 0; i < this.lvQuestion.Nodes[2].Nodes.Count; i++)
                        {
                            if (dic.ContainsKey(
                                questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.Nodes[2].Nodes[i].Name)])].QusetionId.ToString()))
                            {

                                this.lvQuestion.Nodes[2].Nodes[i].Text = "第" + (this.lvQuestion.Nodes[2].Nodes[i].Index + 1).ToString() + "题(已完成)";
                            }


                        }

                    }

                }
            }
            #endregion

        }



        /// <summary>


        /// 操作题绑定&显示


        /// </summary>


        /// <param name="q"></param>


        private void databindczt(OperateQuestion q)
        {


            pldanxuan.Height =237 ;
            if (q.Title.Length >= 200)
            {
                lb_QuestionTitle.ScrollBars = ScrollBars.Vertical;
            }



            // An operate question shows its text in a browser inside plOperate instead of in the
            // stem box.
            lb_QuestionTitle.Visible = false;


            plOperate.Visible = true;
            
            plOperate.Controls.Clear();


            #region 1.读取到html代码  显示在页面上
            pldanxuan.Location = new Point(22, 128);
            pldanxuan.Controls.Clear();
            if (q != null)
            {
                WebBrowser wb = new WebBrowser();
                wb.Dock = DockStyle.Fill;


                //截图
                listener.ImageHandler = q;

                // The listener receives the question before the HTML is built from its Url; the
                // HTML goes into a WebBrowser that fills plOperate.
                string htmlContext = q.GetTitleDealImg(listener.Url);


                wb.DocumentText = htmlContext;

                plOperate.Controls.Add(wb);
            }
            #endregion



            #region 2.分数回填
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (LoginWaitting.UserInfo.XcxScoreString != null)
            {
                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
                    if (dic.Count != 0)
                    {
                        for (int i = 0; i < this.lvQuestion.Nodes[3].Nodes.Count; i++)
                        {
                            if (dic.ContainsKey(
                                "o_" +
                                operateQuestions[Convert.ToInt32(this.lvQuestion.Nodes[3].Nodes[i].Name)].Id.ToString()))
                            {


                                // Child names run 0..n-1 in order, so position i here is the same
                                // question as the node's Name.
                                OperateQuestion operateq = operateQuestions[i];


                                string plugname = operateq.PlugName.Split('_')[0].TrimStart('M');



                                string path = Application.StartupPath + @"\A" + plugname + "_ans" + operateq.Id + ".oly";

                                if (
                                File.Exists(
                                path
                                    )
                                )
                                {

                                    this.lvQuestion.Nodes[3].Nodes[i].Text = "第" + (this.lvQuestion.Nodes[3].Nodes[i].Index + 1).ToString() + "题(已完成)";
                                }


                            }


                        }

                    }

                }
            }
            #endregion



            // operateQuestion must be set before SetStart, which picks the plugin from its
            // PlugName and fills pldanxuan with the plugin's panel.
            operateQuestion = q;
            SetStart();
        }

        /// <summary>


        /// 操作题网页绑定&显示


        /// </summary>


        /// <param name="q"></param>


        private void databindczt(Question q)
        {
            if (q.Name.Length >= 200)
            {
                lb_QuestionTitle.ScrollBars = ScrollBars.Vertical;
            }
            lb_QuestionTitle.Text = q.Name;

            pldanxuan.Controls.Clear();



            #region 1.读取到html代码  显示在页面上
            if (q != null)
            {
                WebBrowser wb = new WebBrowser();
                wb.Dock = DockStyle.Fill;


                string htmlcode = q.Context;
                // Only the part of Context after the last '/' is kept as a file name, so
                // "pages/q1.htm" becomes "q1.htm".
                htmlcode = htmlcode.Substring(htmlcode.LastIndexOf('/') + 1);

                // The folder is edmodulepath minus its file name and the backslash, so
                // C:\d\bank.dat gives C:\d. Each file there whose name equals the page name is
                // opened in the browser.
                string editfilename = edmodulepath.Substring(edmodulepath.LastIndexOf(@"\") + 1);

                string editfolder = edmodulepath.Substring(0, edmodulepath.Length - editfilename.Length - 1);


                string[] dirs = Directory.GetFiles(editfolder);
                foreach (string path in dirs)
                {
                    string filename = path.Substring(path.LastIndexOf(@"\") + 1);
                    if (filename == htmlcode)
                        wb.Navigate(path);
                }



                pldanxuan.Controls.Add(wb);
            }
            #endregion



            #region 操作题成绩的回填

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // XcxScoreString[moduleid] is read directly, so an entry for this paper must already
            // exist. The marks refreshed here belong to the true/false group.
            dic = Expand.LoadAnswer(LoginWaitting.UserInfo.XcxScoreString[moduleid]);
            if (dic.Count != 0)
            {
                for (int i = 0; i < this.lvQuestion.Nodes[2].Nodes.Count; i++)
                {
                    if (dic.ContainsKey(
                        questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.Nodes[2].Nodes[i].Name)])].QusetionId.ToString()))
                    {

                        this.lvQuestion.Nodes[2].Nodes[i].Text = "第" + (this.lvQuestion.Nodes[2].Nodes[i].Index + 1).ToString() + "题(已完成)";
                    }


                }

            }
            #endregion

        }





        /// <summary>

        /// 结束考试按钮事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Btn_Submit_Click(object sender, EventArgs e)
        {

            // Grades the question on screen before asking, so its answer is saved even when the
            // user picks No and keeps working.
            if (this.lvQuestion.SelectedNode.Name != "" && this.lvQuestion.SelectedNode.Level != 0 &&
               this.lvQuestion.SelectedNode.Parent.Index != 3)
            {
                AnswerIsRight(questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.SelectedNode.Name)])]);
                //刷新状态，查看是否完成
                refresh(lvQuestion.SelectedNode.Parent.Index, lvQuestion.SelectedNode.Index);

            }

            if (this.lvQuestion.SelectedNode.Name != "" && this.lvQuestion.SelectedNode.Level != 0 &&
                this.lvQuestion.SelectedNode.Parent.Index == 3)
            {
                OperateScore();
                refreshCZT(lvQuestion.SelectedNode.Index);
            }

            if (MessageBox.Show("请确认所有的题目已完成再退出考试", "保存答案", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                examForm = false;
                // The timer and listener stop first, so the countdown cannot fire during the final
                // save.
                ClearTime();
                listener.Close();

                string xmlPath = string.Empty;

                if (LoginWaitting.UserInfo.XcxScoreString.ContainsKey(moduleid))
                {
                    xmlPath = LoginWaitting.UserInfo.XcxScoreString[moduleid];
                }

                //答题记录解析
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // The final score is recounted from the saved record with the same rule as
                // SavaAnswer: one point per true token, capped at 100.
                dic = Expand.GetQuestionDictionary(xmlPath);


                int score = 0;
                foreach (string item in dic.Values)
                {
                    /*
    * 注:_20090807 修改操作题和多选题一起同时做出定义
    * "true," + DateTime.Now.ToString();
    * */
                    string[] values = new string[] { item };
                    if (item.Contains(","))
                    {
                        values = item.Split(',');
                    }

                    for (int j = 0; j < values.Length; j++)
                    {
                        if (values[j] == "true")
                        {
                            score++;
                        }
                    }

                }

                if (score > 100)
                {
                    score = 100;
                }
                //保存用户成绩


                if (ExamList.ScoreDic == null)
                {
                    ExamList.ScoreDic = new Dictionary<string, string>();
                }

                if (ExamList.ScoreDic.ContainsKey(moduleid))
                {
                    ExamList.ScoreDic.Remove(moduleid);

                    ExamList.ScoreDic.Add(moduleid, score.ToString());
                }
                else
                {
                    ExamList.ScoreDic.Add(moduleid, score.ToString());
                }
                LoginWaitting.UserInfo.XcxScore = ExamList.ScoreDic;


                BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);




                // WinElroNor.examlist is refreshed with listBind and then replaced by a new list
                // form shown maximized in the same MDI parent. This form is hidden, not closed, so
                // FormClosed does not run here.
                if (LoginWaitting.newuser.UserName != null)
                {

                    WinElroNor.examlist.listBind();

                    WinElroNor.examlist = new ExamList();

                    WinElroNor.examlist.MdiParent = this.ParentForm;

                    WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                    WinElroNor.examlist.Show();

                    this.Hide();
                }

                else
                {//非法登陆

                    MessageBox.Show("非法登陆,请重新登陆！");

                    Application.Exit();
                }
                // Deletes the .oly and .xml files in the startup folder once the score is saved.
                ResetAll();
            }
        }



        /// <summary>

        /// 考试页面关闭事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void ExamDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window also stops the listener and the countdown.
            listener.Close();
            ClearTime();
        }
        /// <summary>

        /// 笔试环境动态加载到页面上

        /// </summary>

        private void SetStart()
        {
            try
            {

                PlugIn.PlugAnswerFactory fac = new PlugAnswerFactory();



                // Picks the first file in the PlugIn folder whose name contains A plus PlugName
                // without its leading M's. PlugName "MAbc" looks for "AAbc", and a file
                // "AAbc_x.dll" yields the name "AAbc_x". Any file containing that text matches, so
                // directory order decides between several.
                string[] files = Directory.GetFiles(Application.StartupPath + "\\PlugIn\\");

                string fileName = string.Empty;

                foreach (string item in files)
                {
                    string fileNameNotUse = item.Substring(item.LastIndexOf("\\") + 1);

                    if (fileNameNotUse.Contains("A" + this.operateQuestion.PlugName.TrimStart('M')))
                    {
                        fileName = item.Substring(item.LastIndexOf("\\") + 1);

                        fileName = fileName.Substring(0, fileName.LastIndexOf("."));

                        break;
                    }

                }

                // The factory builds the plugin from the file name without its extension.
                plug = fac.CreatePlugAnswer(fileName);


                if (plug != null)
                {
                    if (operateQuestion != null)
                    {
                        // The plugin's panel replaces whatever pldanxuan held, while the question
                        // text stays in plOperate.
                        UserControl ctr = plug.GetPanel(operateQuestion);


                        pldanxuan.Controls.Clear();

                        pldanxuan.Controls.Add(ctr);




                        // For a plugin whose name, after leading A's and before the first
                        // underscore, is FindError, the question HTML is hidden and the plugin
                        // panel moves up to where plOperate sat. AfterSelect moves it back for the
                        // next question.
                        if (fileName.TrimStart('A').Split('_')[0] == "FindError")
                        {
                            plOperate.Visible = false;
                            pldanxuan.Location = new Point(21, 39);
                            pldanxuan.Height = 237;
                        }
                    }
                    else
                    {
                        MessageBox.Show("模拟环境出错", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("模拟环境出错", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                // Any exception, including a missing PlugIn folder, shows the same message box.
                MessageBox.Show("模拟环境出错", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>

        /// 操作题计算得分



        /// </summary>
        public void OperateScore()
        {
            // Does nothing once plug has been cleared, so only the first call after SetStart
            // grades.
            if (plug != null)
            {
                // The plugin returns the points earned as text. It is parsed as a float and
                // rounded by Convert.ToInt32, which rounds halves to even: "2.5" gives 2 and "3.5"
                // gives 4.
                string answerresult = plug.Answer((operateQuestion.Id).ToString());

                // There are five slots, one per point of an operate question, so the result must
                // lie from 0 to 5. The first n slots become true: 3 gives
                // "true,true,true,false,false", which SavaAnswer counts as 3.
                string[] arr = { "false", "false", "false", "false", "false" };

                for (int i = 0; i < Convert.ToInt32(Convert.ToSingle(answerresult)); i++)
                {
                    arr[i] = "true";
                }

                string status = string.Join<string>(",", arr);


                // Keys carry the "o_" prefix to keep operate entries apart from ordinary question
                // ids; refreshCZT and databindczt look them up the same way.
                if (AnswerDic.ContainsKey("o_" + operateQuestion.Id))
                {
                    AnswerDic.Remove("o_" + operateQuestion.Id);
                }
                AnswerDic.Add("o_" + operateQuestion.Id, status);

                SavaAnswer("o_" + operateQuestion.Id, status);


                // Clearing plug makes grading one-shot: the AfterSelect raised by navigation finds
                // it null and does not grade again, and reopening the question runs SetStart anew.
                plug = null;
            }

        }
        /// <summary>

        /// 删除文件用于记录操作题分数

        /// </summary>

        public static void ResetAll()
        {
            try
            {


                // Scans only the startup folder itself, not its subfolders.
                DirectoryInfo fo = new DirectoryInfo(Application.StartupPath);

                FileInfo[] files = fo.GetFiles();

                if (files.Length != 0)
                {
                    foreach (FileInfo item in files)
                    {
                        // The extension comparison is case-sensitive, so only lowercase .oly and
                        // .xml files are removed; these include the answer files refreshCZT
                        // checks.
                        if (item.Extension == ".oly" || item.Extension == ".xml")
                        {
                            File.Delete(Application.StartupPath + @"\" + item.Name);
                        }
                    }
                }
            }
            catch
            {
                //题库错误没有xml文件也会异常
            }

        }



        /// <summary>

        /// 上一题按钮事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void butleft_Click(object sender, EventArgs e)
        {
            // Navigation errors, such as a bad node name, are swallowed; the label and highlight
            // below still run.
            try
            {
                // Grades the shown question first and then moves. Setting SelectedNode raises
                // AfterSelect, which grades the recorded node again and overwrites the same entry.
                if (this.lvQuestion.SelectedNode != null)
                {
                    if (this.lvQuestion.SelectedNode.Level != 0)
                    {
                        if (this.lvQuestion.SelectedNode.Parent.Index != 3)
                        {
                            AnswerIsRight(questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.SelectedNode.Name)])]);
                            //刷新状态，查看是否完成
                            refresh(lvQuestion.SelectedNode.Parent.Index, lvQuestion.SelectedNode.Index);

                        }

                        if (this.lvQuestion.SelectedNode.Parent.Index == 3)
                        {
                            OperateScore();
                            refreshCZT(lvQuestion.SelectedNode.Index);
                        }

                        // At the first child of a group, the move goes to the last child of the
                        // nearest non-empty group backwards around the cycle of single, multiple,
                        // true/false and operate. From multiple choice it tries single, then
                        // operate, then true/false, and if all are empty it falls back to its own
                        // last node.
                        if (this.lvQuestion.SelectedNode.Index == 0)//第一节点处理
                        {
                            if (this.lvQuestion.SelectedNode.Parent.Index == 0)
                            {
                                if (operateQuestions != null && operateQuestions.Count != 0)
                                {
                                    if (this.lvQuestion.Nodes[3].Nodes.Count > 0)
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[this.lvQuestion.Nodes[3].Nodes.Count - 1];
                                }
                                else if (this.lvQuestion.Nodes[2].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[this.lvQuestion.Nodes[2].Nodes.Count - 1];
                                }
                                else if (this.lvQuestion.Nodes[1].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[this.lvQuestion.Nodes[1].Nodes.Count - 1];
                                }
                                else
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[this.lvQuestion.Nodes[0].Nodes.Count - 1];
                                }
                            }
                            else if (this.lvQuestion.SelectedNode.Parent.Index == 1)
                            {
                                if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[this.lvQuestion.Nodes[0].Nodes.Count - 1];
                                else if (
                                    operateQuestions != null && operateQuestions.Count != 0)
                                {
                                    if (this.lvQuestion.Nodes[3].Nodes.Count > 0)
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[this.lvQuestion.Nodes[3].Nodes.Count - 1];
                                }
                                else if (this.lvQuestion.Nodes[2].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[this.lvQuestion.Nodes[2].Nodes.Count - 1];
                                }
                                else
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[this.lvQuestion.Nodes[1].Nodes.Count - 1];
                                }
                            }
                            else if (this.lvQuestion.SelectedNode.Parent.Index == 2)
                            {
                                if (this.lvQuestion.Nodes[1].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[this.lvQuestion.Nodes[1].Nodes.Count - 1];
                                else if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[this.lvQuestion.Nodes[0].Nodes.Count - 1];
                                else if (operateQuestions != null && operateQuestions.Count != 0)
                                {
                                    if (this.lvQuestion.Nodes[3].Nodes.Count > 0)
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[this.lvQuestion.Nodes[3].Nodes.Count - 1];
                                }
                                else
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[this.lvQuestion.Nodes[2].Nodes.Count - 1];
                                }
                            }
                            else
                            {
                                if (this.lvQuestion.Nodes[2].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[this.lvQuestion.Nodes[2].Nodes.Count - 1];

                                }
                                else if (this.lvQuestion.Nodes[1].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[this.lvQuestion.Nodes[1].Nodes.Count - 1];
                                }
                                else if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[this.lvQuestion.Nodes[0].Nodes.Count - 1];
                                }
                                else
                                {
                                    if (operateQuestions != null && operateQuestions.Count != 0)
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[this.lvQuestion.Nodes[3].Nodes.Count - 1];
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the move goes to the previous sibling in the same group.
                            this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[this.lvQuestion.SelectedNode.Parent.Index].Nodes[this.lvQuestion.SelectedNode.Index - 1];

                        }

                    }
                    else
                    {
                        // When a root is selected, the silver node set by ClearColor marks the
                        // current question, and the move is made relative to it.
                        for (int i = 0; i < this.lvQuestion.Nodes.Count; i++)
                        {
                            lvQuestion.Nodes[0].BackColor = Color.White;
                            for (int j = 0; j < this.lvQuestion.Nodes[i].Nodes.Count; j++)
                            {

                                if (lvQuestion.Nodes[i].Nodes[j].BackColor == Color.Silver)
                                {
                                    if (j > 0)
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[i].Nodes[j - 1];
                                    }
                                    else if (this.lvQuestion.Nodes[i - 1].Nodes.Count + 1 > j)
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[i - 1].Nodes[0];
                                    }
                                    else
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[i - 2].Nodes[0];
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (this.lvQuestion.Nodes.Count > 0)
                    {
                        if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                        {
                            this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[0];
                        }
                    }
                }
            }
            catch
            {
            }

            // Rebuilds the position label the same way AfterSelect does.
            string scoreText = string.Empty;
            if (this.lvQuestion.SelectedNode.Parent != null)
            {
                if (this.lvQuestion.SelectedNode.Parent.Text == "单选题")
                {
                    scoreText = "单选题每题1分";
                }
                else if (this.lvQuestion.SelectedNode.Parent.Text == "多选题")
                {
                    scoreText = "多选题每题2分";
                }
                else if (this.lvQuestion.SelectedNode.Parent.Text == "判断题")
                {
                    scoreText = "判断题每题1分";
                }
                else
                {
                    scoreText = "操作题每题5分";
                }
                lb_QuestionIndex.Text = this.lvQuestion.SelectedNode.Text.Substring(0, this.lvQuestion.SelectedNode.Text.IndexOf("(")) + "(" + scoreText + ")";
            }
            ClearColor(this.lvQuestion.SelectedNode);
        }



        /// <summary>

        /// 下一题按钮事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void btn_right_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of butleft_Click: grade the shown question, then step forward.
                if (this.lvQuestion.SelectedNode != null)
                {
                    if (this.lvQuestion.SelectedNode.Level != 0)
                    {
                        if (this.lvQuestion.SelectedNode.Parent.Index != 3)
                        {
                            AnswerIsRight(questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.SelectedNode.Name)])]);
                            //刷新状态，查看是否完成
                            refresh(lvQuestion.SelectedNode.Parent.Index, lvQuestion.SelectedNode.Index);

                        }

                        if (this.lvQuestion.SelectedNode.Parent.Index == 3)
                        {
                            OperateScore();
                            refreshCZT(lvQuestion.SelectedNode.Index);
                        }

                        // At the last child of a group, the move goes to the first child of the
                        // next non-empty group around the cycle of single, multiple, true/false
                        // and operate. From true/false it tries operate, then single, then
                        // multiple, and wraps to its own first node if all are empty.
                        if (this.lvQuestion.SelectedNode.Index + 1 == this.lvQuestion.SelectedNode.Parent.Nodes.Count)
                        {
                            if (this.lvQuestion.SelectedNode.Parent.Index == 0)
                            {
                                if (this.lvQuestion.Nodes[1].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[0];
                                else if (this.lvQuestion.Nodes[2].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[0];
                                else if (operateQuestions != null && operateQuestions.Count != 0)
                                {
                                    if (this.lvQuestion.Nodes[3].Nodes.Count > 0)
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[0];
                                }
                                else
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[0];
                                }

                            }
                            else if (this.lvQuestion.SelectedNode.Parent.Index == 1)
                            {
                                if (this.lvQuestion.Nodes[2].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[0];
                                else if (
                                    operateQuestions != null && operateQuestions.Count != 0)
                                {
                                    if (this.lvQuestion.Nodes[3].Nodes.Count > 0)
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[0];
                                }
                                else if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[0];
                                }
                            }
                            else if (this.lvQuestion.SelectedNode.Parent.Index == 2)
                            {
                                if (
                                    operateQuestions != null && operateQuestions.Count != 0)
                                {
                                    if (this.lvQuestion.Nodes[3].Nodes.Count > 0)
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[0];
                                }
                                else if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[0];
                                else if (this.lvQuestion.Nodes[1].Nodes.Count > 0)
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[0];
                                else
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[0];
                                }
                            }
                            else
                            {
                                if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[0];

                                }
                                else if (this.lvQuestion.Nodes[1].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[1].Nodes[0];
                                }
                                else if (this.lvQuestion.Nodes[2].Nodes.Count > 0)
                                {
                                    this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[2].Nodes[0];
                                }
                                else
                                {
                                    if (operateQuestions != null && operateQuestions.Count != 0)
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[3].Nodes[0];
                                    }
                                }
                            }



                        }
                        else
                        {

                            // Otherwise the move goes to the next sibling.
                            this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[this.lvQuestion.SelectedNode.Parent.Index].Nodes[this.lvQuestion.SelectedNode.Index + 1];


                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.lvQuestion.Nodes.Count; i++)
                        {
                            lvQuestion.Nodes[0].BackColor = Color.White;
                            for (int j = 0; j < this.lvQuestion.Nodes[i].Nodes.Count; j++)
                            {

                                // With a root selected, the move is made from the silver node. The
                                // return skips the label update below, which the AfterSelect
                                // raised by the selection has already done.
                                if (lvQuestion.Nodes[i].Nodes[j].BackColor == Color.Silver)
                                {
                                    if (lvQuestion.Nodes[i].Nodes.Count - 1 > j)
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[i].Nodes[j + 1];
                                        return;
                                    }
                                    else if (this.lvQuestion.Nodes[i + 1].Nodes.Count + 1 > j)
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[i + 1].Nodes[0];
                                        return;
                                    }
                                    else
                                    {
                                        this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[i + 2].Nodes[0];
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (this.lvQuestion.Nodes.Count > 0)
                    {
                        if (this.lvQuestion.Nodes[0].Nodes.Count > 0)
                        {
                            this.lvQuestion.SelectedNode = this.lvQuestion.Nodes[0].Nodes[0];
                        }
                    }
                }

                // Same per-type label as AfterSelect.
                string scoreText = string.Empty;
                if (this.lvQuestion.SelectedNode.Parent != null)
                {
                    if (this.lvQuestion.SelectedNode.Parent.Text == "单选题")
                    {
                        scoreText = "单选题每题1分";
                    }
                    else if (this.lvQuestion.SelectedNode.Parent.Text == "多选题")
                    {
                        scoreText = "多选题每题2分";
                    }
                    else if (this.lvQuestion.SelectedNode.Parent.Text == "判断题")
                    {
                        scoreText = "判断题每题1分";
                    }
                    else
                    {
                        scoreText = "操作题每题5分";
                    }
                    lb_QuestionIndex.Text = this.lvQuestion.SelectedNode.Text.Substring(0, this.lvQuestion.SelectedNode.Text.IndexOf("(")) + "(" + scoreText + ")";
                }
                ClearColor(this.lvQuestion.SelectedNode);
            }
            catch
            {

            }
        }
        #endregion


        #region 辅组方法




        /// <summary>

        /// 读取考试时间，开启时间计时器

        /// </summary>

        /// <param name="modulepath"></param>

        private void getTime(string modulepath)
        {
            string time = "";
            // Looks up this paper's row in ExamList.Exam by id, and when several rows match the
            // last one wins. A table without a time column, or an empty value, gives 90 minutes.
            for (int i = 0; i < ExamList.Exam.Rows.Count; i++)
            {
                if (ExamList.Exam.Rows[i]["id"].ToString() == moduleid)
                {
                    if (ExamList.Exam.Columns.Contains("time"))
                    {
                        time = ExamList.Exam.Rows[i]["time"].ToString();
                    }
                    else
                    {
                        time = "90";
                    }
                }
            }
            if (time == "")
            {
                time = "90";
            }

            // A limit of "45" shows 45 minutes in the header and 45:00 as time left; minute holds
            // 45 and second starts at 0.
            lb_ExamTime.Text = time + "分钟";
            lb_ExamTimeLeft.Text = time + ":00";
            minute = Convert.ToInt32(time);

            // Enabling the timer starts the one-second ticks.
            tmExam.Enabled = true;

        }
        /// <summary>
        /// Minutes left; it counts down together with second in tmExam_Tick.
        /// </summary>
        private int minute = 0;//设定开始倒计时

        /// <summary>

        /// 考试计时器事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void tmExam_Tick(object sender, EventArgs e)
        {
            // Time is up only when both parts reach 0. The question on screen is then graded and
            // control returns to the exam list. Unlike submit, no final recount or ResetAll runs,
            // so the score that remains is the running one SavaAnswer stored.
            if (minute == 0 && second == 0)
            {
                tmExam.Enabled = false;
                lb_ExamTimeLeft.Text = "0:00";
                //保存正在作答的这道题,关闭图片监听
                if (this.lvQuestion.SelectedNode != null && this.lvQuestion.SelectedNode.Name != "" && this.lvQuestion.SelectedNode.Level != 0)
                {
                    if (this.lvQuestion.SelectedNode.Parent.Index != 3)
                    {
                        AnswerIsRight(questions[Convert.ToInt32(arrayIndex[Convert.ToInt32(this.lvQuestion.SelectedNode.Name)])]);
                    }
                    else
                    {
                        OperateScore();
                    }
                }
                listener.Close();
                MessageBox.Show("考试时间已到！");
                if (LoginWaitting.newuser.UserName != null)
                {
                    if (WinElroNor.examlist == null || WinElroNor.examlist.IsDisposed)
                    {
                        examForm = false;
                        WinElroNor.examlist = new ExamList();
                        WinElroNor.examlist.listBind();

                        WinElroNor.examlist.MdiParent = this.ParentForm;

                        WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                        WinElroNor.examlist.Show();


                        this.Hide();
                    }
                    else
                    {
                        examForm = false;
                        WinElroNor.examlist.listBind();
                        WinElroNor.examlist.MdiParent = this.ParentForm;

                        WinElroNor.examlist.WindowState = FormWindowState.Maximized;

                        WinElroNor.examlist.Show();

                        this.Hide();
                    }
                }
                else
                {//非法登陆

                    MessageBox.Show("非法登陆,请重新登陆！");

                    Application.Exit();
                }
            }
            else if (minute >= 0)
            {
                // Borrows a minute when the seconds would drop below 0. From 90:00 the first tick
                // shows 89:59; at 0:01 the tick shows 00:01 and leaves both parts at 0, so the
                // next tick ends the exam.
                if ((second - 1) < 0)
                {
                    second = 59;
                    minute--;

                }
                string minuteStr = "";
                string secondStr = "";

                // Pads each part to two digits, so 5 minutes 7 seconds shows 05:07.
                if (minute.ToString().Length == 1)
                {
                    minuteStr = "0" + minute.ToString();
                }
                else
                {
                    minuteStr = minute.ToString();
                }
                if (second.ToString().Length == 1)
                {
                    secondStr = "0" + second.ToString();
                }
                else
                {
                    secondStr = second.ToString();
                }

                lb_ExamTimeLeft.Text = (minuteStr) + ":" + (secondStr).ToString();



                // The decrement comes after display, so the label shows the value before this
                // tick's decrement.
                second--;
            }
        }



        /// <summary>

        /// 关闭当前考试的计时器

        /// </summary>

        public void ClearTime()
        {
            // Only stops the timer; minute and second keep their values.
            tmExam.Enabled = false;
        }





        /// <summary>

        /// 判断文件夹．如果没有文件夹就创建文件夹





        /// </summary>

        /// <param name="filename"></param>

        public void ceatefile(string filename)
        {
            // Creates the directory named by filename when it is missing and leaves an existing
            // one as it is.
            if (!Directory.Exists(filename))
            {
                //创建
                Directory.CreateDirectory(filename);
            }
        }
        public static string folder()
        {

            return Path.Combine(Application.StartupPath, LoginWaitting.newuser.UserName + "\\exam\\" + LoginWaitting.newuser.UserName + "\\");
        }

        /// <summary>

        /// 选项计算得分

        /// </summary>

        /// <param name="q"></param>

        private void AnswerIsRight(Question q)
        {
            // Any failure, such as a missing rdo or ck control while the panel holds other
            // controls, is swallowed and nothing is saved.
            try
            {


                string answer = q.Answer;


                // Branches on answer length. One letter means radio buttons rdo1..., which covers
                // single choice and any true/false question with a one-letter answer.
                if (answer.Length == 1)
                {
                    string str = "";
                    for (int j = 0; j < q.Options.Count; j++)
                    {
                        // Find searches only the direct children of pldanxuan, and [0] needs the
                        // control to exist, so the panel must still show this question's buttons.
                        RadioButton buttno = (RadioButton)pldanxuan.Controls.Find("rdo" + (j + 1), false)[0];
                        if (buttno.Checked == true)
                        {
                            // Maps position to a letter from A to F; buttons past the sixth give
                            // no letter.
                            if (j == 0)
                            {

                                str = "A";

                            }
                            if (j == 1)
                            {
                                str = "B";

                            }
                            if (j == 2)
                            {

                                str = "C";
                            }
                            if (j == 3)
                            {

                                str = "D";
                            }

                            if (j == 4)
                            {

                                str = "E";
                            }

                            if (j == 5)
                            {

                                str = "F";
                            }

                        }
                    }

                    // AnswerDic keeps the choice even when it is empty, so the button states can
                    // be rebuilt on return.
                    if (AnswerDic.ContainsKey(q.QusetionId.ToString()))
                    {
                        AnswerDic.Remove(q.QusetionId.ToString());
                    }
                    AnswerDic.Add(q.QusetionId.ToString(), str);

                    // A right choice saves "true" and a wrong one "false". With nothing chosen no
                    // record is written, so the node is not marked completed.
                    if (str == answer)
                    {
                        SavaAnswer(q.QusetionId.ToString(), "true");
                    }
                    else if (str != "")
                    {
                        SavaAnswer(q.QusetionId.ToString(), "false");
                    }
                }
                else if (answer.Length > 1)
                {
                    // Check boxes are read in option order, so the letters come out sorted by
                    // position: boxes 1, 3 and 4 give "ACD".
                    string str = "";


                    //暂时此处用ck作为多选题备选项控件前缀,在单选题中用到rdo作为备选项前缀
                    for (int j = 0; j < q.Options.Count; j++)
                    {
                        CheckBox buttno = (CheckBox)pldanxuan.Controls.Find("ck" + (j + 1), false)[0];

                        if (buttno.Checked == true)
                        {
                            if (j == 0)
                            {

                                str += "A";

                            }
                            if (j == 1)
                            {
                                str += "B";

                            }
                            if (j == 2)
                            {

                                str += "C";
                            }
                            if (j == 3)
                            {

                                str += "D";
                            }
                            if (j == 4)
                            {

                                str += "E";
                            }

                            if (j == 5)
                            {

                                str += "F";
                            }

                        }
                    }

                    if (AnswerDic.ContainsKey(q.QusetionId.ToString()))
                    {
                        AnswerDic.Remove(q.QusetionId.ToString());
                    }


                    AnswerDic.Add(q.QusetionId.ToString(), str);
                    // Only an exact string match scores, so the stored answer must list its
                    // letters in option order. A right answer saves "true,true" (2 points) and a
                    // wrong one "false,false".
                    if (str == answer)
                    {
                        SavaAnswer(q.QusetionId.ToString(), "true,true");
                    }
                    else if (str != "")
                    {
                        SavaAnswer(q.QusetionId.ToString(), "false,false");
                    }
                }
                else
                {
                    // An empty answer is saved as correct without reading any control.
                    SavaAnswer(q.QusetionId.ToString(), "true");
                }


            }
            catch
            {

            }
        }




        /// <summary>

        /// 左右移动判断题目解答状态



        /// </summary>

        private void ClearColor(TreeNode node)
        {
            // If node is null, setting its color throws and the catch leaves every node white.
            try
            {

                for (int i = 0; i < this.lvQuestion.Nodes.Count; i++)
                {
                    // Only root 0 is reset on each pass; the other roots keep their color.
                    lvQuestion.Nodes[0].BackColor = Color.White;
                    for (int j = 0; j < this.lvQuestion.Nodes[i].Nodes.Count; j++)
                    {

                        lvQuestion.Nodes[i].Nodes[j].BackColor = Color.White;
                    }
                }

                // Silver marks the current question for the navigation buttons.
                node.BackColor = Color.Silver;
            }
            catch
            {
            }
        }
        #endregion


    }
}
