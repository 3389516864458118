/*
 * Runs a one-question-at-a-time answering session over two pools. Choice questions come from the
 * bank file at filename and simulation questions from operatefilepath, and both are addressed by
 * one shared static index: positions below questions.Count are choice questions, and higher
 * positions map to operatequestions[index - questions.Count]. Displaying a question picks radio
 * buttons, a checked list, or a plugin panel built by SetStart, and stores the expected answer in
 * currentAnswer. The Next, Previous and Return handlers each grade the visible answer area and
 * refuse to move on a wrong answer; on a pass they mark the question completed in the module's
 * progress row and the user's score dictionary, and save both to disk before navigating. The image
 * listener runs from Load until FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using Factory;
using PlugIn;
using PlugIn.ImageListener1;
using System.IO;

namespace NordeLor
{
    public partial class QuestionDetail : Form
    {
        /// <summary>
        /// Started in Load and closed in FormClosed. While a simulation question is shown, that
        /// question becomes its ImageHandler, and its Url is handed to the question when the title
        /// text is built.
        /// </summary>
        private PlugIn.ImageListener1.ImageListener listener = new PlugIn.ImageListener1.ImageListener();//描述图片监听
        /// <summary>
        /// Static, so the position is shared by all instances and survives between them. The
        /// one-argument constructor keeps whatever value the last form left, and the return paths
        /// reset it to 0. Values below questions.Count address questions; higher values address
        /// operatequestions.
        /// </summary>
        public static int index = 0;
        /// <summary>
        /// Static copy of the bank path, set by both constructors together with filename.
        /// </summary>
        public static string FilePath = null;
        /// <summary>
        /// Read from the logged-in user's score dictionary once, when the class is first used. The
        /// save paths replace this module's entry in it, assign it back to UserInfo.SxScore, and
        /// then serialise UserInfo.
        /// </summary>
        private static Dictionary<string, string> doc = LoginWaitting.UserInfo.SxScore;
        /// <summary>
        /// Load reads the bank only when this file exists, and flashShowQuestion derives the bank's
        /// folder from it.
        /// </summary>
        private string filename;//科目题库的位置  
        /// <summary>
        /// Public and never assigned in this class, so the caller must set it before Load runs.
        /// Otherwise File.Exists gets a null or missing path, returns false, and operatequestions
        /// stays empty.
        /// </summary>
        public string operatefilepath;
        /// <summary>
        /// Replaced in Load by the deserialised list and then reordered by
        /// QuestionFacade.SortQuestions; that order defines the question numbers shown as index +
        /// 1.
        /// </summary>
        public IList<Question> questions = new List<Question>();//题目集合
        public List<PlugIn.OperateQuestion> operatequestions = new List<PlugIn.OperateQuestion>();
        /// <summary>
        /// Built at construction from the logged-in user's name and subject id, so both must be set
        /// before the form is created. Every successful grading rewrites the whole module table
        /// into this file.
        /// </summary>
        private string userfile = Application.StartupPath + "\\" + LoginWaitting.newuser.UserName + "\\Module\\sx\\" + LoginWaitting.newuser.UserName + LoginWaitting.newuser.SubjectID + ".oly";//用户答题记录
        /// <summary>
        /// Set by each display method, and the graders compare the user's letters against it. For
        /// simulation questions it is copied into current once the plugin score passes, so that
        /// comparison succeeds.
        /// </summary>
        public string currentAnswer;//当前题目的答案
        /// <summary>
        /// Replaced in SetStart by operatequestions[index - questions.Count]; the graders read its
        /// PlugName, Answer and Id.
        /// </summary>
        private OperateQuestion operateQuestion = new OperateQuestion();//模拟操作题目
        /// <summary>
        /// Created in SetStart by looking up a name in the plugin folder, and cleared to null after
        /// a simulation question is passed. OperateScore returns false while it is null.
        /// </summary>
        public IPlugAnswer plug = null;//插件

        /// <summary>
        /// rowIndex becomes the shared static index, so the form opens at that question. loadForm
        /// runs after InitializeComponent because it uses designer controls.
        /// </summary>
        public QuestionDetail(int rowIndex, string filepath)
        {
            index = rowIndex;
            filename = filepath;
            FilePath = filepath;
            InitializeComponent();
            loadForm();
        }

        /// <summary>
        /// Leaves the static index unchanged, so the form resumes at whatever position the previous
        /// instance left.
        /// </summary>
        public QuestionDetail(string filepath)
        {
            filename = filepath;
            FilePath = filepath;
            InitializeComponent();
            loadForm();
        }

        //加载的各事件实现
        private void QuestionDetail_Load(object sender, EventArgs e)
        {
            //单例题库加载
            if (File.Exists(filename))
            {
                // The as-cast yields null if the file holds anything other than a List<Question>.
                // SortQuestions then fixes the order that the numbering follows.
                questions = BinarySerializer.BinaryLoad(filename) as List<Question>;
                questions = QuestionFacade.SortQuestions(questions);
            }
            if (File.Exists(operatefilepath))
            {
                // Simulation questions are numbered after the choice questions in the shared
                // numbering.
                operatequestions = BinarySerializer.BinaryLoad(operatefilepath) as List<PlugIn.OperateQuestion>;
            }
            // An index inside the choice list shows a choice question, and anything past it is
            // treated as a simulation question. Example: with 10 choice questions, index 12 goes
            // to SetStart, which shows operatequestions[2].
            if (index < questions.Count)
                loadQuestion();
            else if (index > questions.Count - 1)
            {
                SetStart();
            }
            else
            {
                index = 0;
                loadQuestion();
            }

            


            // Hides the buttons that would step outside the combined range 0 to questions.Count +
            // operatequestions.Count - 1. This must run after the display methods, because they
            // set both buttons visible.
            if (index == questions.Count + operatequestions.Count - 1)
            {
                btnNext.Visible = false;
            }
            if (index == 0)
            {
                btnPrevious.Visible = false;
            }
            // Started after the first question is displayed, so on a simulation start its
            // ImageHandler is already set.
            listener.Run();
        }

        private void QuestionDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the listener that Load started.
            listener.Close();
        }

        //从QuestionList中传过来的index如果大于集合则开始模拟环境
        private void SetStart()
        {
            // Any exception while building the simulation view, including an index outside
            // operatequestions, ends in the same error message. The panels are left as far as they
            // had been changed.
            try
            {
                // Maps the shared index into the simulation list; with 10 choice questions, index
                // 10 is operatequestions[0].
                operateQuestion = operatequestions[index - questions.Count];
                // Hides the choice-question controls and makes pldanxuan the visible area, which
                // is what the graders test to detect simulation mode.
                panel3.Visible = false;
                panel2.Visible = false;
                txtBoxSp.Visible = false;
                chkblMult.Visible = false;
                pldanxuan.Visible = true;
                // plOperate is enlarged to hold the title browser and emptied of the previous
                // question's browser.
                plOperate.Height = 60;
                plOperate.Visible = true;
                plOperate.Controls.Clear();
                pldanxuan.Height = 318;
                pldanxuan.Controls.Clear();
                WebBrowser wb = new WebBrowser();

                #region 显示表述图

                if (operateQuestion != null)
                {
                    wb.Dock = DockStyle.Fill;

                    // The question is made the listener's image handler before its title is built
                    // from the listener's Url. The result is rendered as HTML with the 1-based
                    // question number in front.
                    listener.ImageHandler = operateQuestion;
                    string descrption = operateQuestion.GetTitleDealImg(listener.Url);
                    wb.DocumentText = "第" + (index + 1) + "题:" + descrption;

                    plOperate.Controls.Add(wb);
                }
                #endregion
                btnNext.Visible = true;
                btnReturn.Visible = true;
                btnPrevious.Visible = true;
                // Stored as the expected answer so that, once the plugin score passes, current =
                // currentAnswer makes the shared comparison succeed.
                currentAnswer = operateQuestion.Answer.ToString();//该题当前答案为正确答案
                PlugAnswerFactory plugFactory = new PlugAnswerFactory();
                // Finds the first file in the PlugIn folder under the startup path whose file name
                // contains "A" followed by PlugName with its leading 'M' characters removed. For
                // example, PlugName MFindError_2 searches for AFindError_2, and a file
                // AFindError_2.dll yields plugName AFindError_2, cut at the last dot. With no
                // match, plugName stays empty.
                string[] filestr = Directory.GetFiles(Application.StartupPath + "\\PlugIn\\");
                string plugName = String.Empty;
                foreach (string s in filestr)
                {
                    if (s.Substring(s.LastIndexOf("\\") + 1).Contains("A" + operateQuestion.PlugName.TrimStart('M')))
                    {
                        plugName = s.Substring(s.LastIndexOf("\\") + 1);
                        plugName = plugName.Substring(0, plugName.LastIndexOf("."));
                        break;
                    }
                }
                // The factory is asked for a plugin by that name. A null result shows the error
                // message and leaves pldanxuan empty.
                plug = plugFactory.CreatePlugAnswer(plugName);
                if (plug != null)
                {
                    if (operateQuestion != null)
                    {
                        // The plugin builds the answering control for this question, and it
                        // replaces any earlier content of pldanxuan.
                        UserControl userCtrl = plug.GetPanel(operateQuestion);
                        pldanxuan.Controls.Clear();
                        pldanxuan.Controls.Add(userCtrl);

                        //特例判断,找错模块的真实题号定位
                        if (plugName.Split('_')[0].TrimStart('A') == "FindError")
                        {
                            // Applies to plugins whose name, taken before the first '_' and with
                            // leading 'A' trimmed, is FindError. The browser title is hidden, a
                            // plain text heading with the question number is shown instead, and
                            // the panel is made taller.
                            plOperate.Visible = false;
                            txtBoxSp.Text = "第" + (index + 1) + "题:找错题";
                            txtBoxSp.Visible = true;
                            panel2.Visible = true;
                            pldanxuan.Height = 400;
                        }
                    }
                    else
                        MessageBox.Show("模拟环境出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("模拟环境出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch
            {
                MessageBox.Show("模拟环境出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //加载题目
        public void loadQuestion()
        {
            // Makes both navigation buttons and the text heading visible each time; callers hide
            // buttons afterwards at the ends of the range.
            btnPrevious.Visible = true;
            btnNext.Visible = true;
            txtBoxSp.Visible = true;
            panel2.Visible = true;
            // An index of -1 is reset to 0 with a message, and nothing is redrawn in that case.
            if (index == -1)
            {
                MessageBox.Show("已是第一题！");
                index = 0;
            }
            else
            {
                // The length of the stored answer selects the display: one letter means single
                // choice and several letters mean multiple choice. An empty answer is accepted
                // only when Context ends in .swf, compared case-insensitively.
                if (questions[index].Answer.Length == 1)
                {
                    rbtnShowQuestion();
                }
                else if (questions[index].Answer.Length > 1)
                {
                    chkbShowQuestion();
                }
                else
                {
                    if (questions[index].Context.ToString().ToLower().EndsWith(".swf"))
                    {
                        flashShowQuestion();
                    }
                    else
                    {
                        // Otherwise the heading marks the question as invalid and every option
                        // control is hidden.
                        MessageBox.Show("该题无效");
                        txtBoxSp.Text = "第" + (index + 1) + "题:  该题信息出错!";
                        panelSingle.Visible = true;
                        rbtb0.Visible = false;
                        rbtn1.Visible = false;
                        rbtn2.Visible = false;
                        rbtn3.Visible = false;
                        rbtn4.Visible = false;
                        rbtn5.Visible = false;
                        chkblMult.Visible = false;
                        btnNext.Visible = true;
                        btnReturn.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// Sizes the heading box to the number of lines the text needs, then sets the text. A line
        /// is taken to hold Width / 12 characters, the line count is the length divided by that and
        /// rounded up, and each line gets 20 pixels. With the designer width of 707, a line holds
        /// 58 characters, so a 120-character title needs 3 lines and a height of 60.
        /// </summary>
        public void huhang(string ConfStr)
        {
            int ConfValueLen, HangCountSize;
            int HangCount;
            ConfValueLen = ConfStr.Length;
            HangCountSize = txtBoxSp.Width / 12;
            int labHeight;
            labHeight = 20;
            // Ceiling division written out: when the length is an exact multiple of the line width
            // the quotient is used, otherwise one line is added.
            HangCount = ConfValueLen - ConfValueLen / HangCountSize * HangCountSize == 0 ? ConfValueLen / (HangCountSize) : ConfValueLen / (HangCountSize) + 1;
            if (HangCount == 1)
            {
                txtBoxSp.AutoSize = true;
                txtBoxSp.Height = labHeight * HangCount;
            }
            else
            {
                txtBoxSp.AutoSize = true;
                txtBoxSp.Height = labHeight * HangCount;
            }
            txtBoxSp.Text = ConfStr;
              
        }

        //下一题按钮
        private void btnNext_Click(object sender, EventArgs e)
        {

            // The caption is switched to the save-and-return text only after the last question is
            // passed. Only in that state does this button leave the session instead of grading.
            if (btnNext.Text == "保存答案并返回")
            {

                    // Opens a new question list as a child of this form's MDI parent and resets
                    // the shared index so the next session starts at question 1. It then closes
                    // this form, and the login form too if one is recorded.
                    WinElroNor.quesList = new QuestionList();
                    index = 0;//当重新进入库的时候应该从第一题开始加载
                    WinElroNor.quesList.MdiParent = this.ParentForm;
                    this.Close();
                    WinElroNor.quesList.Show();

                    if (WinElroNor.frmlogin != null)
                        WinElroNor.frmlogin.Close();
            }
            else
            {
                // A negative index is clamped to 0 before grading, because grading indexes the
                // question lists with it.
                if (index < 0) index = 0;

                QuertionRight();//判断答案
            }
        }


        //有四个选项的题目做答
        public void rbtnShowQuestion()
        {
            // The title gets the 1-based number, and huhang then resizes the heading to fit it.
            txtBoxSp.Text = "第" + (index + 1) + "题:  " + questions[index].Name;
            huhang(txtBoxSp.Text);
            chkblMult.Visible = false;
            plOperate.Visible = false;
            pldanxuan.Visible = false;
            // Shows one radio button per option for 2 to 6 options. For any other count, the
            // buttons keep the visibility left by the previous question.
            if (questions[index].Options.Count == 2)
            {
                panel3.Visible = true;
                rbtb0.Visible = true;
                rbtn1.Visible = true;
                rbtn2.Visible = false;
                rbtn3.Visible = false;
                rbtn4.Visible = false;
                rbtn5.Visible = false;
            }
            if (questions[index].Options.Count == 3)
            {
                panel3.Visible = true;
                rbtb0.Visible = true;
                rbtn1.Visible = true;
                rbtn2.Visible = true;
                rbtn3.Visible = false;
                rbtn4.Visible = false;
                rbtn5.Visible = false;
            }
            if (questions[index].Options.Count == 4)
            {
                panel3.Visible = true;
                rbtb0.Visible = true;
                rbtn1.Visible = true;
                rbtn2.Visible = true;
                rbtn3.Visible = true;
                rbtn4.Visible = false;
                rbtn5.Visible = false;
            }
            if (questions[index].Options.Count == 5)
            {
                panel3.Visible = true;
                rbtb0.Visible = true;
                rbtn1.Visible = true;
                rbtn2.Visible = true;
                rbtn3.Visible = true;
                rbtn4.Visible = true;
                rbtn5.Visible = false;
            }
            if (questions[index].Options.Count == 6)
            {
                panel3.Visible = true;
                rbtb0.Visible = true;
                rbtn1.Visible = true;
                rbtn2.Visible = true;
                rbtn3.Visible = true;
                rbtn4.Visible = true;
                rbtn5.Visible = true;
            }

            // Options are copied in order onto the buttons, so button i stands for letter A + i
            // when graded. Options beyond the sixth are not shown.
            for (int i = 0; i < questions[index].Options.Count; i++)
            {
                if (i == 0) rbtb0.Text = questions[index].Options[i].ToString();
                else if (i == 1) rbtn1.Text = questions[index].Options[i].ToString();
                else if (i == 2) rbtn2.Text = questions[index].Options[i].ToString();
                else if (i == 3) rbtn3.Text = questions[index].Options[i].ToString();
                else if (i == 4) rbtn4.Text = questions[index].Options[i].ToString();
                else if (i == 5) rbtn5.Text = questions[index].Options[i].ToString();
            }
            currentAnswer = questions[index].Answer;
            // Clears every choice so the previous question's selection is not carried over. An
            // unchecked group makes the graders ask for a choice.
            rbtb0.Checked = false;
            rbtn1.Checked = false;
            rbtn2.Checked = false;
            rbtn3.Checked = false;
            rbtn4.Checked = false;
            rbtn5.Checked = false;
        }

        //多项选择的题目做答
        public void chkbShowQuestion()
        {
            // Switches to the checked list, whose visibility the graders test before reading
            // multiple choices.
            panel3.Visible = false;
            chkblMult.Visible = true;
            plOperate.Visible = false;
            pldanxuan.Visible = false;
            // The list is rebuilt from the options, so no checks remain from the previous
            // question; item position i maps to letter A + i.
            chkblMult.Items.Clear();
            txtBoxSp.Text = "第" + (index + 1) + "题:  " + questions[index].Name;
            for (int i = 0; i < questions[index].Options.Count; i++)
            {
                chkblMult.Items.Add(questions[index].Options[i].ToString());
            }
            currentAnswer = questions[index].Answer;
            chkblMult.ClearSelected();
        }

        //含有Flash动画的题目
        public void flashShowQuestion()
        {
            panel3.Visible = false;
            chkblMult.Visible = false;

            txtBoxSp.Text = "第" + (index + 1) + "题:  " + questions[index].Name;

            // Context holds a path to the .swf file, and only the part after the last '/' is kept.
            string filepath = questions[index].Context;

            filepath = filepath.Substring(filepath.LastIndexOf('/') + 1);
            // path is the folder that contains the question bank: the bank path minus its file
            // name and the backslash before it.
            string filenamenew = filename.Substring(filename.LastIndexOf("\\") + 1);
            string path = filename.Substring(0, filename.Length - filenamenew.Length - 1);
            string[] filestr = Directory.GetFiles(path);
            foreach (string sfilename in filestr)
            {
                string shortfilename = sfilename.Substring(sfilename.LastIndexOf("\\") + 1);
                if (shortfilename == filepath)
                {

                }
            }
        }
        /// <summary>
        /// 判断答案
        /// </summary>
        public void QuertionRight()
        {
            // Builds the user's answer as letters and compares it with currentAnswer. The first
            // visible answer area among panel3, chkblMult and pldanxuan decides how the answer is
            // read.
            string current = string.Empty;
            if (panel3.Visible)
            {
                // Only one radio button can be checked, so this yields a single letter from A to
                // F. With none checked, the user is asked to choose and nothing is saved.
                if (rbtb0.Checked)
                {
                    current = "A";
                }
                else if (rbtn1.Checked)
                {
                    current = "B";
                }
                else if (rbtn2.Checked)
                {
                    current = "C";
                }
                else if (rbtn3.Checked)
                {
                    current = "D";
                }
                else if (rbtn4.Checked)
                {
                    current = "E";
                }
                else if (rbtn5.Checked)
                {
                    current = "F";
                }
                else 
                {
                    MessageBox.Show("请选择答案！");
                    return;
                }
            }
            else if (chkblMult.Visible)
            {
                if (chkblMult.CheckedIndices.Count == 0)
                {
                    MessageBox.Show("请选择答案！");
                    return;
                }
                // CheckedIndices come in index order, so checking the first, third and fourth
                // options gives "ACD". That must equal the stored answer exactly, so multi-letter
                // answers are expected in ascending letter order.
                for (int i = 0; i < chkblMult.CheckedIndices.Count; i++)
                {
                    if (chkblMult.CheckedIndices[i] == 0)
                        current += "A";
                    if (chkblMult.CheckedIndices[i] == 1)
                        current += "B";
                    if (chkblMult.CheckedIndices[i] == 2)
                        current += "C";
                    if (chkblMult.CheckedIndices[i] == 3)
                        current += "D";
                    if (chkblMult.CheckedIndices[i] == 4)
                        current += "E";
                    if (chkblMult.CheckedIndices[i] == 5)
                        current += "F";
                }
            }
            else if (pldanxuan.Visible)
            {
                // Simulation questions are graded by the plugin score instead of letters. A
                // failing score shows the expected answer and returns without saving or moving.
                bool isTurst = OperateScore();
                string plugName = operateQuestion.PlugName.Split('_')[0].TrimStart('M');
                if (!isTurst)
                {
                    string answer = operateQuestion.Answer.ToString();
                    // ConnectLine answers are stored as the left items followed by the right
                    // items, all separated by '|', and are paired here for display. Example:
                    // "1|2|3|a|b|c" has 6 parts, so len is 3, and it becomes "1,a|2,b|3,c".
                    if (plugName.Contains("ConnectLine"))
                    {
                        string[] temp = answer.Split('|');
                        answer = "";
                        int len = temp.Length / 2;
                        for (int i = 0; i < len; i++)
                        {
                            if (answer == "")
                            {
                                answer = temp[i] + "," + temp[len + i];
                            }
                            else
                            {
                                answer = answer + "|" + temp[i] + "," + temp[len + i];
                            }
                        }
                    }
                    else if (plugName.Contains("HardWareDiscern"))
                    {
                        // For HardWareDiscern answers, the '|' separators are simply shown as
                        // commas, so "x|y|z" becomes "x,y,z".
                        string[] temp = answer.Split('|');
                        answer = "";
                        for (int i = 0; i < temp.Length; i++)
                        {
                            if (answer == "")
                            {
                                answer = temp[i];
                            }
                            else
                            {
                                answer = answer + "," + temp[i];
                            }
                        }
                    }

                    MessageBox.Show("您的回答错误!正确答案为:“" + answer.ToString() + "”,您必须正确完成题目才能进入下一题!");
                    return;
                }

                // Copying the expected answer makes the comparison below succeed for a passed
                // simulation question.
                current = currentAnswer;
                //模拟操作题删除临时文件
                string filePath = Application.StartupPath + "\\A" + plugName + "_ans" + operateQuestion.Id + ".oly";
                // After a pass, the plugin's answer file for this question is removed; it sits
                // under the startup folder, named A + plugin name + _ans + question id + .oly.
                // plug is then cleared, so OperateScore returns false until SetStart creates a new
                // one.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                plug = null;
            }

            // An empty current also counts as correct; it stays empty when none of the three
            // answer areas is visible.
            if (current == currentAnswer || current == "")//回答正确
            {
                if (questions != null)
                {
                    #region 保存记录

                    try
                    {
                        //judge the questions if the right answer;
                        //if current Id not exist,add a new Element.
                        string code = string.Empty;
                        string answer = string.Empty;

                        // The module's progress row is chosen by frmModuleList.Location, and its
                        // Answer column is written as total, percentage and completed list joined
                        // by '|'. Trailing '$' characters are trimmed here before the string is
                        // parsed into a dictionary of completed ids.
                        Dictionary<string, string> QSID = Expand.GetQuestionDictionary(frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString().TrimEnd('$'), ref answer, ref code);
                        //if this question have comppleted and the answer is right(because if this question don't ok, you can't go the next question.)
                        //just add it once.
                        if (index < questions.Count)
                        {
                            // Each question is recorded only once. Choice questions are keyed by
                            // QusetionId and simulation questions by "o_" plus Id, which keeps the
                            // two kinds apart; an already recorded question causes no write.
                            if (!QSID.ContainsKey(questions[index].QusetionId.ToString()))
                            {
                                QSID.Add(questions[index].QusetionId.ToString(), "true");
                                // The percentage is the completed count over all questions of both
                                // kinds, rounded with Math.Round's default round-to-even rule. For
                                // example, 3 completed out of 8 gives 37.5, which is stored as 38.
                                code = Math.Round(Convert.ToDouble(QSID.Count * 100) / Convert.ToDouble(questions.Count + operatequestions.Count)).ToString();
                                frmModuleList.dt.Rows[frmModuleList.Location]["Answer"] = (questions.Count + operatequestions.Count).ToString() + "|" + code + "|" + Expand.ToListString(QSID);
                                // The whole module table is saved to the user's file. The user's
                                // score entry for this module is then replaced, removed first so
                                // that Add does not meet an existing key, and the user record is
                                // saved.
                                BinarySerializer.BinarySave(frmModuleList.dt, userfile);
                                doc.Remove(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString());
                                doc.Add(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString(), frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString());
                                LoginWaitting.UserInfo.SxScore = doc;
                                BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                            }
                        }
                        else
                        {
                            // Simulation questions sit after the choice questions, so their list
                            // position is index - questions.Count.
                            if (!QSID.ContainsKey("o_" + operatequestions[index - questions.Count].Id.ToString()))
                            {
                                QSID.Add("o_" + operatequestions[index - questions.Count].Id.ToString(), "true");
                                code = Math.Round(Convert.ToDouble(QSID.Count * 100) / Convert.ToDouble(questions.Count + operatequestions.Count)).ToString();
                                frmModuleList.dt.Rows[frmModuleList.Location]["Answer"] = (questions.Count + operatequestions.Count).ToString() + "|" + code + "|" + Expand.ToListString(QSID);
                                BinarySerializer.BinarySave(frmModuleList.dt, userfile);
                                doc.Remove(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString());
                                doc.Add(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString(), frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString());
                                LoginWaitting.UserInfo.SxScore = doc;
                                BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                            }
                        }
                    }
                    catch
                    {
                        // Any failure while parsing or saving abandons the session: a fresh
                        // question list is opened, the shared index is reset, and this form closes
                        // without moving on.
                        WinElroNor.quesList = new QuestionList();
                        index = 0;//当重新进入库的时候应该从第一题开始加载
                        WinElroNor.quesList.MdiParent = ActiveForm;
                        this.Close();
                        WinElroNor.quesList.Show();
                        if (WinElroNor.frmlogin != null)
                            WinElroNor.frmlogin.Close();
                        return;
                    }

                    #endregion
                    // On the last position the user stays here, and the Next caption becomes the
                    // save-and-return text, which btnNext_Click checks so that it leaves instead
                    // of grading.
                    if (index == questions.Count + operatequestions.Count - 1)
                    {
                        MessageBox.Show("已经是最后一题");
                        btnNext.Text = "保存答案并返回";
                        btnNext.Width = 100;
                    }
                    else
                    {
                        // Advances and chooses the display from the new index. The button hiding
                        // afterwards overrides the display methods, which make both buttons
                        // visible.
                        index = index + 1;
                        if (index > questions.Count - 1)
                        {
                            SetStart();
                        }
                        else
                        {
                            loadQuestion();
                        }
                        if (index == questions.Count + operatequestions.Count - 1)
                        {
                            btnNext.Visible = false;
                        }
                        if (index == 0)
                        {
                            btnPrevious.Visible = false;
                        }
                    }
                }
            }
            else//回答错误
            {
                // A wrong letter answer shows the expected letters and keeps the user on the same
                // question.
                MessageBox.Show("您的回答错误!正确答案为:“" + currentAnswer.ToString() + "”,您必须选择正确答案才能进入下一题!");
            }
        }

        /// <summary>
        /// 模拟素材
        /// </summary>
        public bool OperateScore()
        {
            // Asks the plugin for this question's score and passes only when the score reaches 5.
            // The text result is read as a float and converted to int with Convert's
            // round-to-nearest-even rule, and that many of the five slots are marked true. For
            // example, "4.6" rounds to 5 and passes, while "4.5" rounds to 4 and fails; with no
            // plugin the result is false.
            bool b = false;
            if (plug != null)
            {
                string scoreResult = plug.Answer(operateQuestion.Id.ToString());
                string[] Score = { "false", "false", "false", "false", "false" };
                for (int i = 0; i < Convert.ToInt32(Convert.ToSingle(scoreResult)); i++)
                {
                    Score[i] = "true";
                }

                int allScores = 0;
                foreach (string score in Score)
                {
                    if (score == "true")
                        allScores++;
                }
                if (allScores < 5)
                    b = false;
                else
                    b = true;
            }
            return b;
        }
        //返回列表
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Grades the current question the same way Next does, but on a pass it records the
            // question and returns to the question list instead of advancing. A wrong or missing
            // answer keeps the form open.
            string current = string.Empty;
            if (panel3.Visible)
            {
                if (rbtb0.Checked)
                {
                    current = "A";

                }
                else if (rbtn1.Checked)
                {
                    current = "B";
                }
                else if (rbtn2.Checked)
                {
                    current = "C";
                }
                else if (rbtn3.Checked)
                {
                    current = "D";
                }
                else if (rbtn4.Checked)
                {
                    current = "E";
                }
                else if (rbtn5.Checked)
                {
                    current = "F";
                }
                else
                {
                    MessageBox.Show("请选择答案！");
                    return;
                }
            }
            else if (chkblMult.Visible)
            {
                if (chkblMult.CheckedIndices.Count == 0)
                {
                    MessageBox.Show("请选择答案！");
                    return;
                }
                for (int i = 0; i < chkblMult.CheckedIndices.Count; i++)
                {
                    if (chkblMult.CheckedIndices[i] == 0)
                        current += "A";
                    if (chkblMult.CheckedIndices[i] == 1)
                        current += "B";
                    if (chkblMult.CheckedIndices[i] == 2)
                        current += "C";
                    if (chkblMult.CheckedIndices[i] == 3)
                        current += "D";
                    if (chkblMult.CheckedIndices[i] == 4)
                        current += "E";
                    if (chkblMult.CheckedIndices[i] == 5)
                        current += "F";
                }
                
            }
            else if (pldanxuan.Visible)
            {
                bool isTurst = OperateScore();
                string plugName = operateQuestion.PlugName.Split('_')[0].TrimStart('M');
                if (!isTurst)
                {
                    string answer = operateQuestion.Answer.ToString();
                    if (plugName.Contains("ConnectLine"))
                    {
                        string[] temp = answer.Split('|');
                        answer = "";
                        int len = temp.Length / 2;
                        for (int i = 0; i < len; i++)
                        {
                            if (answer == "")
                            {
                                answer = temp[i] + "," + temp[len + i];
                            }
                            else
                            {
                                answer = answer + "|" + temp[i] + "," + temp[len + i];
                            }
                        }
                    }
                    else if (plugName.Contains("HardWareDiscern"))
                    {
                        string[] temp = answer.Split('|');
                        answer = "";
                        for (int i = 0; i < temp.Length; i++)
                        {
                            if (answer == "")
                            {
                                answer = temp[i];
                            }
                            else
                            {
                                answer = answer + "," + temp[i];
                            }
                        }
                    }

                    MessageBox.Show("您的回答错误!正确答案为:“" + answer.ToString() + "”,您必须正确完成题目才能提交并返回列表!");
                    return;
                }
                current = currentAnswer;
                //模拟操作题删除临时文件
                string filePath = Application.StartupPath + "\\A" + plugName + "_ans" + operateQuestion.Id + ".oly";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                plug = null;
            }
            if (current == currentAnswer || current == "")//回答正确
            {
                if (questions != null)
                {
                    #region 保存记录

                    try
                    {
                        //judge the questions if the right answer;
                        //if current Id not exist,add a new Element.
                        string code = string.Empty;
                        string answer = string.Empty;


                        // Unlike the Next path, the stored string is parsed here without trimming
                        // trailing '$' characters.
                        Dictionary<string, string> QSID = Expand.GetQuestionDictionary(frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString(), ref answer, ref code);
                        //if this question have comppleted and the answer is right(because if this question don't ok, you can't go the next question.)
                        //just add it once.
                        if (index < questions.Count)
                        {
                            if (!QSID.ContainsKey(questions[index].QusetionId.ToString()))
                            {
                                QSID.Add(questions[index].QusetionId.ToString(), "true");
                                code = Math.Round(Convert.ToDouble(QSID.Count * 100) / Convert.ToDouble(questions.Count + operatequestions.Count)).ToString();
                                frmModuleList.dt.Rows[frmModuleList.Location]["Answer"] = (questions.Count + operatequestions.Count).ToString() + "|" + code + "|" + Expand.ToListString(QSID);
                                BinarySerializer.BinarySave(frmModuleList.dt, userfile);
                                doc.Remove(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString());
                                doc.Add(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString(), frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString());
                                LoginWaitting.UserInfo.SxScore = doc;
                                BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                            }
                        }
                        else
                        {
                            if (!QSID.ContainsKey("o_" + operatequestions[index - questions.Count].Id.ToString()))
                            {
                                QSID.Add("o_" + operatequestions[index - questions.Count].Id.ToString(), "true");
                                code = Math.Round(Convert.ToDouble(QSID.Count * 100) / Convert.ToDouble(questions.Count + operatequestions.Count)).ToString();
                                frmModuleList.dt.Rows[frmModuleList.Location]["Answer"] = (questions.Count + operatequestions.Count).ToString() + "|" + code + "|" + Expand.ToListString(QSID);
                                BinarySerializer.BinarySave(frmModuleList.dt, userfile);
                                doc.Remove(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString());
                                doc.Add(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString(), frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString());
                                LoginWaitting.UserInfo.SxScore = doc;
                                BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                            }
                        }
                        // Closes any QuestionList already among this form's MDI children, then
                        // reuses the form's Owner as the list to show. An owner that is missing or
                        // is not a QuestionList ends in the catch below.
                        IsMDIChildFormExist(typeof(QuestionList).ToString());
                        WinElroNor.quesList = (QuestionList)this.Owner;
                        // Reset so that the next session starts at the first question.
                        index = 0;//当重新进入库的时候应该从第一题开始加载
                        WinElroNor.quesList.MdiParent = ActiveForm;
                        this.Close();

                        WinElroNor.quesList.WindowState = FormWindowState.Maximized;
                        WinElroNor.quesList.Show();

                        if (WinElroNor.frmlogin != null)
                            WinElroNor.frmlogin.Close();
                    }
                    catch
                    {
                        // On failure, the existing list is rebound to its data, or a new one is
                        // created, and it is shown in place of this form.
                        if (WinElroNor.quesList != null)
                        {
                            WinElroNor.quesList.Databind();
                        }
                        else
                        {
                            WinElroNor.quesList = new QuestionList();
                        }
                        index = 0;//当重新进入库的时候应该从第一题开始加载
                        WinElroNor.quesList.MdiParent = ActiveForm;
                        this.Close();
                        WinElroNor.quesList.Show();
                        if (WinElroNor.frmlogin != null)
                            WinElroNor.frmlogin.Close();
                    }
                    #endregion
                }
            }
            else//回答错误
            {
                MessageBox.Show("您的回答错误!正确答案为:“" + currentAnswer.ToString() + "”,您必须选择正确答案才能提交并返回列表!");
            }
        }

        /// <summary>
        /// Re-enables the answer controls and the Next button; both constructors call this right
        /// after InitializeComponent.
        /// </summary>
        public void loadForm()
        {
            rbtb0.Enabled = true;
            rbtn1.Enabled = true;
            rbtn2.Enabled = true;
            rbtn3.Enabled = true;
            rbtn4.Enabled = true;
            rbtn5.Enabled = true;
            chkblMult.Enabled = true;
            btnNext.Enabled = true;
        }

        //上一题按钮
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Going back still requires the current question to be answered correctly, and it
            // records the question the same way Next does. Only then does the index move down.
            if (index == -1)
            {
                MessageBox.Show("已是第一题！");
                index = 0;
            }
            else
            {
          

                // Leaving the last position restores the Next caption and width, so Next grades
                // again instead of returning.
                if (btnNext.Text == "保存答案并返回")
                {
                    btnNext.Text = "下一题";
                    btnNext.Width = 75;
                }
                string current = string.Empty;
                if (panel3.Visible)
                {
                    if (rbtb0.Checked)
                    {
                        current = "A";
                    }
                    else if (rbtn1.Checked)
                    {
                        current = "B";
                    }
                    else if (rbtn2.Checked)
                    {
                        current = "C";
                    }
                    else if (rbtn3.Checked)
                    {
                        current = "D";
                    }
                    else if (rbtn4.Checked)
                    {
                        current = "E";
                    }
                    else if (rbtn5.Checked)
                    {
                        current = "F";
                    }
                    else
                    {
                        MessageBox.Show("请选择答案！");
                        return;
                    }
                }
                else if (chkblMult.Visible)
                {
                    if (chkblMult.CheckedIndices.Count == 0)
                    {
                        MessageBox.Show("请选择答案！");
                        return;
                    }
                    for (int i = 0; i < chkblMult.CheckedIndices.Count; i++)
                    {
                        if (chkblMult.CheckedIndices[i] == 0)
                            current += "A";
                        if (chkblMult.CheckedIndices[i] == 1)
                            current += "B";
                        if (chkblMult.CheckedIndices[i] == 2)
                            current += "C";
                        if (chkblMult.CheckedIndices[i] == 3)
                            current += "D";
                        if (chkblMult.CheckedIndices[i] == 4)
                            current += "E";
                        if (chkblMult.CheckedIndices[i] == 5)
                            current += "F";
                    }
                }
                else if (pldanxuan.Visible)
                {
                    bool isTurst = OperateScore();
                    string plugName = operateQuestion.PlugName.Split('_')[0].TrimStart('M');
                    if (!isTurst)
                    {
                        string answer = operateQuestion.Answer.ToString();
                        if (plugName.Contains("ConnectLine"))
                        {
                            string[] temp = answer.Split('|');
                            answer = "";
                            int len = temp.Length / 2;
                            for (int i = 0; i < len; i++)
                            {
                                if (answer == "")
                                {
                                    answer = temp[i] + "," + temp[len + i];
                                }
                                else
                                {
                                    answer = answer + "|" + temp[i] + "," + temp[len + i];
                                }
                            }
                        }
                        else if (plugName.Contains("HardWareDiscern"))
                        {
                            string[] temp = answer.Split('|');
                            answer = "";
                            for (int i = 0; i < temp.Length; i++)
                            {
                                if (answer == "")
                                {
                                    answer = temp[i];
                                }
                                else
                                {
                                    answer = answer + "," + temp[i];
                                }
                            }
                        }

                        MessageBox.Show("您的回答错误!正确答案为:“" + answer.ToString() + "”,您必须正确完成题目才能进入上一题!");
                        return;
                    }
                    current = currentAnswer;
                    //模拟操作题删除临时文件
                    string filePath = Application.StartupPath + "\\A" + plugName + "_ans" + operateQuestion.Id + ".oly";
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    plug = null;
                }

                if (current == currentAnswer || current == "")//回答正确
                {
                    if (questions != null)
                    {
                        #region 保存记录
                        try
                        {
                            //judge the questions if the right answer;
                            //if current Id not exist,add a new Element.
                            string code = string.Empty;
                            string answer = string.Empty;
                            Dictionary<string, string> QSID = Expand.GetQuestionDictionary(frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString(), ref answer, ref code);
                            //if this question have comppleted and the answer is right(because if this question don't ok, you can't go the next question.)
                            //just add it once.
                            if (index < questions.Count)
                            {
                                if (!QSID.ContainsKey(questions[index].QusetionId.ToString()))
                                {
                                    QSID.Add(questions[index].QusetionId.ToString(), "true");
                                    code = Math.Round(Convert.ToDouble(QSID.Count * 100) / Convert.ToDouble(questions.Count + operatequestions.Count)).ToString();
                                    frmModuleList.dt.Rows[frmModuleList.Location]["Answer"] = (questions.Count + operatequestions.Count).ToString() + "|" + code + "|" + Expand.ToListString(QSID);
                                    BinarySerializer.BinarySave(frmModuleList.dt, userfile);
                                    doc.Remove(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString());
                                    doc.Add(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString(), frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString());
                                    LoginWaitting.UserInfo.SxScore = doc;
                                    BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                                }
                            }
                            else
                            {
                                if (!QSID.ContainsKey("o_" + operatequestions[index - questions.Count].Id.ToString()))
                                {
                                    QSID.Add("o_" + operatequestions[index - questions.Count].Id.ToString(), "true");
                                    code = Math.Round(Convert.ToDouble(QSID.Count * 100) / Convert.ToDouble(questions.Count + operatequestions.Count)).ToString();
                                    frmModuleList.dt.Rows[frmModuleList.Location]["Answer"] = (questions.Count + operatequestions.Count).ToString() + "|" + code + "|" + Expand.ToListString(QSID);
                                    BinarySerializer.BinarySave(frmModuleList.dt, userfile);
                                    doc.Remove(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString());
                                    doc.Add(frmModuleList.dt.Rows[frmModuleList.Location]["id"].ToString(), frmModuleList.dt.Rows[frmModuleList.Location]["Answer"].ToString());
                                    LoginWaitting.UserInfo.SxScore = doc;
                                    BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                                }
                            }
                        }
                        catch
                        {
                            // A failure while saving abandons the session for a fresh question
                            // list, with the shared index reset.
                            WinElroNor.quesList = new QuestionList();
                            index = 0;//当重新进入库的时候应该从第一题开始加载
                            this.Close();
                            WinElroNor.quesList.MdiParent = ActiveForm;
                            WinElroNor.quesList.Show();
                            if (WinElroNor.frmlogin != null)
                                WinElroNor.frmlogin.Close();
                            return;
                        }
                        #endregion
                        // Moves back one position and chooses the display: positions below
                        // questions.Count are choice questions, and the rest are simulation
                        // questions.
                        index = index - 1;
                        if (index < questions.Count)
                        {
                            loadQuestion();
                        }
                        else
                        {
                            SetStart();
                        }
                        if (index == questions.Count + operatequestions.Count - 1)
                        {
                            btnNext.Visible = false;
                        }
                        if (index == 0)
                        {
                            btnPrevious.Visible = false;
                        }
                    }

                }
                else//回答错误
                {
                    // A wrong answer keeps the user on the current question.
                    MessageBox.Show("您的回答错误!正确答案为:“" + currentAnswer.ToString() + "”,您必须选择正确答案才能进入上一题!");
                }
            }
        }

        #region 判断MDIChildForm是否存在
        /// <summary>
        /// 判断MDIChildForm 是否存在
        /// </summary>
        /// <param name="mdiChildTypeString">窗口的类型名</param>
        private void IsMDIChildFormExist(string mdiChildTypeString)
        {
            // Despite its name, this returns nothing. It finds the first MDI child of this form
            // whose full type name equals the argument and closes it unless it is already
            // disposed; with no match it does nothing.
            Form currentMdiChildForm = null;

            //判断MdiChildren中是否包含当前想要打开childform类型，如果是，就显示出来
            foreach (Form mdiChildForm in MdiChildren)
            {
                if (mdiChildForm.GetType().ToString() == mdiChildTypeString)
                {
                    currentMdiChildForm = mdiChildForm;
                    break;
                }
            }

            //如果currentMdiChildForm不为空，而且不能已经处理了，将关闭
            if (currentMdiChildForm == null || currentMdiChildForm.IsDisposed)
            {
                return;
            }
            else
            {
                //close MDIChildForm
                currentMdiChildForm.Close();
            }
        }
        #endregion
        
    }
}
