namespace NordeLor
{
    partial class frmCertificate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCertificate));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.lbldefinition = new System.Windows.Forms.TextBox();
            this.lblIntroduce = new System.Windows.Forms.TextBox();
            this.lbleffact = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(397, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(352, 135);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(20, 204);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "我要申请证书";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(228, 204);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(110, 23);
            this.btnNo.TabIndex = 6;
            this.btnNo.Text = "无需申请证书";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(17, 243);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "职业定义：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(19, 335);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "职业技能证书介绍：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(18, 429);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(142, 14);
            this.label11.TabIndex = 7;
            this.label11.Text = "职业技能证书作用：";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 2);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(344, 196);
            this.webBrowser1.TabIndex = 10;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // lbldefinition
            // 
            this.lbldefinition.BackColor = System.Drawing.Color.White;
            this.lbldefinition.Location = new System.Drawing.Point(21, 262);
            this.lbldefinition.Multiline = true;
            this.lbldefinition.Name = "lbldefinition";
            this.lbldefinition.ReadOnly = true;
            this.lbldefinition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbldefinition.Size = new System.Drawing.Size(728, 68);
            this.lbldefinition.TabIndex = 11;
            // 
            // lblIntroduce
            // 
            this.lblIntroduce.BackColor = System.Drawing.Color.White;
            this.lblIntroduce.Location = new System.Drawing.Point(21, 353);
            this.lblIntroduce.Multiline = true;
            this.lblIntroduce.Name = "lblIntroduce";
            this.lblIntroduce.ReadOnly = true;
            this.lblIntroduce.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblIntroduce.Size = new System.Drawing.Size(728, 72);
            this.lblIntroduce.TabIndex = 11;
            // 
            // lbleffact
            // 
            this.lbleffact.BackColor = System.Drawing.Color.White;
            this.lbleffact.Location = new System.Drawing.Point(21, 446);
            this.lbleffact.Multiline = true;
            this.lbleffact.Name = "lbleffact";
            this.lbleffact.ReadOnly = true;
            this.lbleffact.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lbleffact.Size = new System.Drawing.Size(728, 69);
            this.lbleffact.TabIndex = 11;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(444, 204);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "更多课程";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmCertificate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 519);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbleffact);
            this.Controls.Add(this.lblIntroduce);
            this.Controls.Add(this.lbldefinition);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCertificate";
            this.Text = "申请证书";
            this.Load += new System.EventHandler(this.frmCertificate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblgarde;
        private System.Windows.Forms.Label lblschoolName;
        private System.Windows.Forms.Label lblsubjectName;
        private System.Windows.Forms.Label lbelSchool;
        private System.Windows.Forms.Label lblcer;
        private System.Windows.Forms.Label lblsubject;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TextBox lbldefinition;
        private System.Windows.Forms.TextBox lblIntroduce;
        private System.Windows.Forms.TextBox lbleffact;
        private System.Windows.Forms.Button button1;
    }
}
