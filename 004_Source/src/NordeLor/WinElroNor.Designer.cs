namespace NordeLor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class WinElroNor : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ExitMenu;
        private PictureBox pictureBox1;
        private ToolStripMenuItem 下载模块ToolStripMenuItem;
        private Label label1;
        private ToolStripMenuItem 形成性考核ToolStripMenuItem;
        private ToolStripMenuItem 查看通知ToolStripMenuItem;
        private ToolStripMenuItem 导出信息ToolStripMenuItem;
        private SaveFileDialog SaveDiialog;
        private ToolStripMenuItem 使用说明ToolStripMenuItem;
        private ToolStripMenuItem 申请证书ToolStripMenuItem;
        private ToolStripMenuItem 成绩单ToolStripMenuItem;

        private ToolStripMenuItem 论坛ToolStripMenuItem;
        private ToolStripMenuItem 辅导资料ToolStripMenuItem;
        private ToolStripMenuItem 修改密码ToolStripMenuItem;
        private ToolStripMenuItem 更多课程ToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;


        public static frmLogin frmlogin;
        public static frmModuleList ModuleList;
        public static QuestionList quesList;
        public static ExamList examlist;
        public static frmNoticeWaitting noticeWaitting;
        public static frmCertificate Certificate;
        public static frmCerWaitting CerWaitting;
        public static XcxScore xcxScore;
        public static frmInstruction Instruction;
        public static FrmOutPutEmulate OutPutEmulate;
        public static FrmBBS frmBBS;
        public static FormPDF formpdf;
        public static FrmUserInfo frmUserInfo;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WinElroNor));
            this.menuStrip1 = new MenuStrip();
            this.形成性考核ToolStripMenuItem = new ToolStripMenuItem();
            this.下载模块ToolStripMenuItem = new ToolStripMenuItem();
            this.申请证书ToolStripMenuItem = new ToolStripMenuItem();
            this.查看通知ToolStripMenuItem = new ToolStripMenuItem();
            this.成绩单ToolStripMenuItem = new ToolStripMenuItem();
            this.辅导资料ToolStripMenuItem = new ToolStripMenuItem();
            this.修改密码ToolStripMenuItem = new ToolStripMenuItem();
            this.论坛ToolStripMenuItem = new ToolStripMenuItem();
            this.导出信息ToolStripMenuItem = new ToolStripMenuItem();
            this.使用说明ToolStripMenuItem = new ToolStripMenuItem();
            this.更多课程ToolStripMenuItem = new ToolStripMenuItem();
            this.ExitMenu = new ToolStripMenuItem();
            this.SaveDiialog = new SaveFileDialog();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = Color.FromArgb(        ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.形成性考核ToolStripMenuItem,
            this.下载模块ToolStripMenuItem,
            this.申请证书ToolStripMenuItem,
            this.查看通知ToolStripMenuItem,
            this.成绩单ToolStripMenuItem,
            this.辅导资料ToolStripMenuItem,
            this.修改密码ToolStripMenuItem,
            this.论坛ToolStripMenuItem,
            this.导出信息ToolStripMenuItem,
            this.使用说明ToolStripMenuItem,
            this.更多课程ToolStripMenuItem,
            this.ExitMenu});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(6, 95, 0, 2);
            this.menuStrip1.Size = new Size(797, 118);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 形成性考核ToolStripMenuItem
            // 
            this.形成性考核ToolStripMenuItem.Name = "形成性考核ToolStripMenuItem";
            this.形成性考核ToolStripMenuItem.Size = new Size(80, 21);
            this.形成性考核ToolStripMenuItem.Text = "形成性考核";
            this.形成性考核ToolStripMenuItem.Click += new EventHandler(this.形成性考核ToolStripMenuItem_Click);
            // 
            // 下载模块ToolStripMenuItem
            // 
            this.下载模块ToolStripMenuItem.Name = "下载模块ToolStripMenuItem";
            this.下载模块ToolStripMenuItem.Size = new Size(68, 21);
            this.下载模块ToolStripMenuItem.Text = "实训练习";
            this.下载模块ToolStripMenuItem.Click += new EventHandler(this.下载模块ToolStripMenuItem_Click);
            // 
            // 申请证书ToolStripMenuItem
            // 
            this.申请证书ToolStripMenuItem.Name = "申请证书ToolStripMenuItem";
            this.申请证书ToolStripMenuItem.Size = new Size(68, 21);
            this.申请证书ToolStripMenuItem.Text = "证书查询";
            this.申请证书ToolStripMenuItem.Click += new EventHandler(this.申请证书ToolStripMenuItem_Click);
            // 
            // 查看通知ToolStripMenuItem
            // 
            this.查看通知ToolStripMenuItem.Name = "查看通知ToolStripMenuItem";
            this.查看通知ToolStripMenuItem.Size = new Size(68, 21);
            this.查看通知ToolStripMenuItem.Text = "查看通知";
            this.查看通知ToolStripMenuItem.Click += new EventHandler(this.查看通知ToolStripMenuItem_Click);
            // 
            // 成绩单ToolStripMenuItem
            // 
            this.成绩单ToolStripMenuItem.Name = "成绩单ToolStripMenuItem";
            this.成绩单ToolStripMenuItem.Size = new Size(56, 21);
            this.成绩单ToolStripMenuItem.Text = "成绩单";
            this.成绩单ToolStripMenuItem.Click += new EventHandler(this.成绩单ToolStripMenuItem_Click);
            // 
            // 辅导资料ToolStripMenuItem
            // 
            this.辅导资料ToolStripMenuItem.Name = "辅导资料ToolStripMenuItem";
            this.辅导资料ToolStripMenuItem.Size = new Size(68, 21);
            this.辅导资料ToolStripMenuItem.Text = "辅导资料";
            this.辅导资料ToolStripMenuItem.Click += new EventHandler(this.辅导资料ToolStripMenuItem_Click);
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.Size = new Size(68, 21);
            this.修改密码ToolStripMenuItem.Text = "修改密码";
            this.修改密码ToolStripMenuItem.Click += new EventHandler(this.修改密码ToolStripMenuItem_Click);
            // 
            // 论坛ToolStripMenuItem
            // 
            this.论坛ToolStripMenuItem.Name = "论坛ToolStripMenuItem";
            this.论坛ToolStripMenuItem.Size = new Size(68, 21);
            this.论坛ToolStripMenuItem.Text = "论坛入口";
            this.论坛ToolStripMenuItem.Click += new EventHandler(this.论坛ToolStripMenuItem_Click);
            // 
            // 导出信息ToolStripMenuItem
            // 
            this.导出信息ToolStripMenuItem.Name = "导出信息ToolStripMenuItem";
            this.导出信息ToolStripMenuItem.Size = new Size(80, 21);
            this.导出信息ToolStripMenuItem.Text = "导出学习包";
            this.导出信息ToolStripMenuItem.Click += new EventHandler(this.导出信息ToolStripMenuItem_Click);
            // 
            // 使用说明ToolStripMenuItem
            // 
            this.使用说明ToolStripMenuItem.Name = "使用说明ToolStripMenuItem";
            this.使用说明ToolStripMenuItem.Size = new Size(48, 21);
            this.使用说明ToolStripMenuItem.Text = "Q&&A";
            this.使用说明ToolStripMenuItem.Click += new EventHandler(this.使用说明ToolStripMenuItem_Click);
            // 
            // 更多课程ToolStripMenuItem
            // 
            this.更多课程ToolStripMenuItem.ForeColor = Color.Red;
            this.更多课程ToolStripMenuItem.Name = "更多课程ToolStripMenuItem";
            this.更多课程ToolStripMenuItem.Size = new Size(68, 21);
            this.更多课程ToolStripMenuItem.Text = "更多课程";
            this.更多课程ToolStripMenuItem.Click += new EventHandler(this.更多课程ToolStripMenuItem_Click);
            // 
            // ExitMenu
            // 
            this.ExitMenu.Name = "ExitMenu";
            this.ExitMenu.Size = new Size(60, 21);
            this.ExitMenu.Text = "  退 出 ";
            this.ExitMenu.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // SaveDiialog
            // 
            this.SaveDiialog.Filter = "*.zip|*.zip";
            this.SaveDiialog.RestoreDirectory = true;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Image = ((Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new Point(529, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(26, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "1.0";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(-3, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(800, 90);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 608);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(797, 80);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Image = ((Image)(resources.GetObject("toolStripStatusLabel1.Image")));
            this.toolStripStatusLabel1.ImageAlign = ContentAlignment.BottomLeft;
            this.toolStripStatusLabel1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(782, 75);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Click += new EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // WinElroNor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(797, 688);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "WinElroNor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "职业技能实训平台(单机版)";
            this.FormClosing += new FormClosingEventHandler(this.WinElroNor_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.WinElroNor_FormClosed);
            this.Load += new EventHandler(this.WinElroNor_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
