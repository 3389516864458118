namespace NordeLor
{
    partial class QuestionDetail
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionDetail));
            this.chkblMult = new System.Windows.Forms.CheckedListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbtb0 = new System.Windows.Forms.RadioButton();
            this.rbtn1 = new System.Windows.Forms.RadioButton();
            this.rbtn2 = new System.Windows.Forms.RadioButton();
            this.rbtn3 = new System.Windows.Forms.RadioButton();
            this.rbtn4 = new System.Windows.Forms.RadioButton();
            this.rbtn5 = new System.Windows.Forms.RadioButton();
            this.plOperate = new System.Windows.Forms.Panel();
            this.txtBoxSp = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSingle = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pldanxuan = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkblMult
            // 
            this.chkblMult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkblMult.BackColor = System.Drawing.Color.White;
            this.chkblMult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkblMult.CheckOnClick = true;
            this.chkblMult.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkblMult.Font = new System.Drawing.Font("宋体", 9F);
            this.chkblMult.FormattingEnabled = true;
            this.chkblMult.HorizontalScrollbar = true;
            this.chkblMult.Location = new System.Drawing.Point(20, 254);
            this.chkblMult.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.chkblMult.Name = "chkblMult";
            this.chkblMult.ScrollAlwaysVisible = true;
            this.chkblMult.Size = new System.Drawing.Size(752, 176);
            this.chkblMult.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.rbtb0);
            this.panel3.Controls.Add(this.rbtn1);
            this.panel3.Controls.Add(this.rbtn2);
            this.panel3.Controls.Add(this.rbtn3);
            this.panel3.Controls.Add(this.rbtn4);
            this.panel3.Controls.Add(this.rbtn5);
            this.panel3.Location = new System.Drawing.Point(3, 87);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(769, 161);
            this.panel3.TabIndex = 10;
            // 
            // rbtb0
            // 
            this.rbtb0.AutoSize = true;
            this.rbtb0.Location = new System.Drawing.Point(40, 16);
            this.rbtb0.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rbtb0.Name = "rbtb0";
            this.rbtb0.Size = new System.Drawing.Size(95, 16);
            this.rbtb0.TabIndex = 8;
            this.rbtb0.TabStop = true;
            this.rbtb0.Text = "radioButton1";
            this.rbtb0.UseVisualStyleBackColor = true;
            // 
            // rbtn1
            // 
            this.rbtn1.AutoSize = true;
            this.rbtn1.Location = new System.Drawing.Point(40, 38);
            this.rbtn1.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rbtn1.Name = "rbtn1";
            this.rbtn1.Size = new System.Drawing.Size(95, 16);
            this.rbtn1.TabIndex = 9;
            this.rbtn1.TabStop = true;
            this.rbtn1.Text = "radioButton2";
            this.rbtn1.UseVisualStyleBackColor = true;
            // 
            // rbtn2
            // 
            this.rbtn2.AutoSize = true;
            this.rbtn2.Location = new System.Drawing.Point(40, 60);
            this.rbtn2.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rbtn2.Name = "rbtn2";
            this.rbtn2.Size = new System.Drawing.Size(95, 16);
            this.rbtn2.TabIndex = 10;
            this.rbtn2.TabStop = true;
            this.rbtn2.Text = "radioButton3";
            this.rbtn2.UseVisualStyleBackColor = true;
            // 
            // rbtn3
            // 
            this.rbtn3.AutoSize = true;
            this.rbtn3.Location = new System.Drawing.Point(40, 82);
            this.rbtn3.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rbtn3.Name = "rbtn3";
            this.rbtn3.Size = new System.Drawing.Size(95, 16);
            this.rbtn3.TabIndex = 11;
            this.rbtn3.TabStop = true;
            this.rbtn3.Text = "radioButton4";
            this.rbtn3.UseVisualStyleBackColor = true;
            // 
            // rbtn4
            // 
            this.rbtn4.AutoSize = true;
            this.rbtn4.Location = new System.Drawing.Point(40, 104);
            this.rbtn4.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rbtn4.Name = "rbtn4";
            this.rbtn4.Size = new System.Drawing.Size(95, 16);
            this.rbtn4.TabIndex = 12;
            this.rbtn4.TabStop = true;
            this.rbtn4.Text = "radioButton5";
            this.rbtn4.UseVisualStyleBackColor = true;
            // 
            // rbtn5
            // 
            this.rbtn5.AutoSize = true;
            this.rbtn5.Location = new System.Drawing.Point(40, 126);
            this.rbtn5.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.rbtn5.Name = "rbtn5";
            this.rbtn5.Size = new System.Drawing.Size(95, 16);
            this.rbtn5.TabIndex = 13;
            this.rbtn5.TabStop = true;
            this.rbtn5.Text = "radioButton6";
            this.rbtn5.UseVisualStyleBackColor = true;
            // 
            // plOperate
            // 
            this.plOperate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.plOperate.BackColor = System.Drawing.Color.Transparent;
            this.plOperate.Location = new System.Drawing.Point(3, 67);
            this.plOperate.Name = "plOperate";
            this.plOperate.Size = new System.Drawing.Size(769, 14);
            this.plOperate.TabIndex = 8;
            // 
            // txtBoxSp
            // 
            this.txtBoxSp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtBoxSp.BackColor = System.Drawing.Color.White;
            this.txtBoxSp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxSp.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBoxSp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxSp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtBoxSp.Location = new System.Drawing.Point(20, 21);
            this.txtBoxSp.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.txtBoxSp.Multiline = true;
            this.txtBoxSp.Name = "txtBoxSp";
            this.txtBoxSp.ReadOnly = true;
            this.txtBoxSp.Size = new System.Drawing.Size(707, 40);
            this.txtBoxSp.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panelSingle);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.txtBoxSp);
            this.flowLayoutPanel1.Controls.Add(this.plOperate);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.chkblMult);
            this.flowLayoutPanel1.Controls.Add(this.pldanxuan);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(783, 555);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // panelSingle
            // 
            this.panelSingle.AutoScroll = true;
            this.panelSingle.AutoSize = true;
            this.panelSingle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSingle.Location = new System.Drawing.Point(3, 3);
            this.panelSingle.Name = "panelSingle";
            this.panelSingle.Size = new System.Drawing.Size(0, 0);
            this.panelSingle.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel2.Location = new System.Drawing.Point(9, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(763, 12);
            this.panel2.TabIndex = 17;
            // 
            // pldanxuan
            // 
            this.pldanxuan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pldanxuan.AutoScroll = true;
            this.pldanxuan.Location = new System.Drawing.Point(100, 436);
            this.pldanxuan.Margin = new System.Windows.Forms.Padding(100, 3, 3, 3);
            this.pldanxuan.Name = "pldanxuan";
            this.pldanxuan.Size = new System.Drawing.Size(554, 63);
            this.pldanxuan.TabIndex = 15;
            this.pldanxuan.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Location = new System.Drawing.Point(100, 505);
            this.panel1.Margin = new System.Windows.Forms.Padding(100, 3, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 38);
            this.panel1.TabIndex = 16;
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNext.Location = new System.Drawing.Point(212, 9);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "下一题";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevious.BackgroundImage")));
            this.btnPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrevious.Location = new System.Drawing.Point(111, 9);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "上一题";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturn.BackgroundImage")));
            this.btnReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturn.Location = new System.Drawing.Point(315, 9);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(114, 23);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "提交并返回列表";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // QuestionDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(781, 554);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "QuestionDetail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "答题";
            this.Load += new System.EventHandler(this.QuestionDetail_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuestionDetail_FormClosed);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckedListBox chkblMult;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbtb0;
        private System.Windows.Forms.RadioButton rbtn1;
        private System.Windows.Forms.RadioButton rbtn2;
        private System.Windows.Forms.RadioButton rbtn3;
        private System.Windows.Forms.RadioButton rbtn4;
        private System.Windows.Forms.RadioButton rbtn5;
        private System.Windows.Forms.Panel plOperate;
        private System.Windows.Forms.TextBox txtBoxSp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.FlowLayoutPanel panelSingle;
        private System.Windows.Forms.Panel pldanxuan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
