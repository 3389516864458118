using System.Windows.Forms;

namespace NordeLor
{
    /// <summary>
    /// Q&A:常见问题
    /// </summary>
    public class frmInstruction : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtQA;

        public frmInstruction()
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
            this.txtQA = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtQA
            // 
            this.txtQA.BackColor = System.Drawing.Color.White;
            this.txtQA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQA.Multiline = true;
            this.txtQA.Name = "txtQA";
            this.txtQA.ReadOnly = true;
            this.txtQA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQA.Text = "问:如何参加形成性考核?\r\n答:点击“形成性考核”,在模块列表中点击“开始考试”,题目下载完成后即可答题,完成后点击“完成考试”保存成绩。\r\n\r\n"
                + "问:考试成绩如何上传到平台?\r\n答:在“形成性考核”列表中点击该模块的“上传答案”。上传需要联网,且单机版已激活。\r\n\r\n"
                + "问:实训练习的进度保存在哪里?\r\n答:每答对一题,进度即保存在本机;在“实训练习”列表中可以看到各模块的完成进度。\r\n\r\n"
                + "问:如何在另一台电脑上继续学习?\r\n答:点击“导出学习包”保存学习包,在另一台电脑的登录窗口点击“导入学习包”。\r\n\r\n"
                + "问:登录时提示本地文件有误怎么办?\r\n答:在登录窗口输入用户名后点击“更新本地信息”,再在网络正常时登录。\r\n\r\n"
                + "问:如何申请职业技能证书?\r\n答:点击“证书查询”,按提示申请。";
            // 
            // frmInstruction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 568);
            this.ControlBox = false;
            this.Controls.Add(this.txtQA);
            this.Name = "frmInstruction";
            this.Text = "Q&A";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
