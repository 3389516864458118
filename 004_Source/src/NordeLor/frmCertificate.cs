using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace NordeLor
{
    public partial class frmCertificate : Form
    {

        string name, schoolName, garde, SubjectName, LebSchool, lblcertification, price;
        string subjectName = string.Empty;
        string subjectId = string.Empty;
        string direction = string.Empty;
        int zsid = 0;
        public DataTable NewDt = new DataTable();

        public frmCertificate()
        {
            InitializeComponent();
        }

        private void frmCertificate_Load(object sender, EventArgs e)
        {
            if (Factory.Factory.GetIsPostWeb() == "0") button1.Visible = false;
            if (frmCerWaitting.DtCerInfo != null && frmCerWaitting.DtCerInfo.Rows.Count != 0)
            {
                name = LoginWaitting.listStudent[3];
                schoolName = LoginWaitting.newuser.SchoolName;
                garde = LoginWaitting.grade;
                SubjectName = LoginWaitting.newuser.SubjectName;
                LebSchool = LoginWaitting.newuser.SchoolName;
                if (!Convert.ToBoolean(frmCerWaitting.DtCerInfo.Rows[0]["IsShengQing"]) && LoginWaitting.newuser.Direction != "" && LoginWaitting.newuser.SubjectName.Contains("应用化工技术"))
                {
                    lblcertification = LoginWaitting.newuser.Direction;
                }
                else
                {
                    lblcertification = LoginWaitting.newuser.Certificate;
                }

                price = frmCerWaitting.DtCerInfo.Rows[0]["price"].ToString();
                this.lbldefinition.Text = frmCerWaitting.DtCerInfo.Rows[0]["definition"].ToString();
                this.lblIntroduce.Text = frmCerWaitting.DtCerInfo.Rows[0]["introduce"].ToString();
                this.lbleffact.Text = frmCerWaitting.DtCerInfo.Rows[0]["effact"].ToString();
            }

            string str = "<HTML><HEAD></HEAD><BODY style='font-size:12px'><span style='font-size:12px;line-height:25px'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;您好,<b>{0}</b>,您是<b>{1}</b>&nbsp;&nbsp;&nbsp;&nbsp;<b>{2}</b>级<b>{3}</b>专业的学员。</span><br><span style='font-size:12px;line-height:25px'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;根据<b>{4}</b>专业规则，您的课程成绩和实训成绩通过考核后，可以申请人力资源和社会保障部颁发的<b>{5}</b>职业技能证书。<b>{6}</b>的定义及职业技能证书的价值与作用请参照下述介绍文字。</span></br><span style='font-size:12px;line-height:25px'>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;证书申请费用为人民币<b><span style='color:red'>{7}</span></b>元。</span></BODY></HTML>";
            string result = string.Format(str, name, schoolName, garde, SubjectName, LebSchool, lblcertification, lblcertification, price);
            webBrowser1.DocumentText = result; 
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //网络检测
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                try
                {

                    if (Factory.Factory.IsCertificate(LoginWaitting.newuser.ID.ToString()))
                    {
                        frmShengqingYes frm = new frmShengqingYes();
                        frm.MdiParent = this.ParentForm;
                        frm.WindowState = FormWindowState.Maximized;
                        frm.Show();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("您的证书已申请！");
                        ShengQing();
                    }
                }
                catch
                {
                    MessageBox.Show("请在网络正常时使用此功能！");
                }

            }
            else
            {
                MessageBox.Show("该功能需要在网络正常时才可以使用！");
            }
        }

        //查询申请信息
        private void ShengQing()
        {
            try
            {
                //获得申请的信息
                frmCerWaitting.DtCerInfo = new DataTable();
                DataTable dt = Factory.Factory.UserCer(LoginWaitting.newuser.ID.ToString());
                frmCerWaitting.DtCerInfo.Columns.AddRange(new DataColumn[] { 
                        new DataColumn(){ColumnName="id"},
                        new DataColumn(){ColumnName="name"},
                        new DataColumn(){ColumnName="subjectid"},
                        new DataColumn(){ColumnName="price"},
                        new DataColumn(){ColumnName="definition"},
                        new DataColumn(){ColumnName="rank"},
                        new DataColumn(){ColumnName="introduce"},
                        new DataColumn(){ColumnName="effact"},
                        new DataColumn(){ColumnName="description"},
                        new DataColumn(){ColumnName="IsShengQing"},
                    });
                foreach (DataRow dr in dt.Rows)
                {
                    frmCerWaitting.DtCerInfo.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(),
                                                      dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), true);
                }
                string Path = Application.StartupPath + "\\" + LoginWaitting.userid + "\\CertificateInfo\\Certificate .oly";
                Model.BinarySerializer.BinarySave(frmCerWaitting.DtCerInfo, Path);

                LoginWaitting.UserInfo.UserInfoNew = LoginWaitting.listStudent;
                Model.BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);

                frmCertificateInfo frm1 = new frmCertificateInfo();
                frm1.MdiParent = this.ParentForm;
                frm1.WindowState = FormWindowState.Maximized;
                frm1.Show();
                this.Close();
            }
            catch
            {
                MessageBox.Show("请在网络正常时使用此功能！");
            }
        }

        private void GetSubjectInfo(string direction)
        {
            switch (direction)
            {
                case "化工总控工":
                    subjectName = "应用化工技术";
                    subjectId = "112";
                    direction = "化工总控工";
                    zsid = 106;
                    break;
                case "化学检验工":
                    subjectName = "应用化工技术<化学检验工>";
                    subjectId = "142";
                    direction = "化学检验工";
                    zsid = 108;
                    break;
                case "有机合成工":
                    subjectName = "应用化工技术<有机合成工>";
                    subjectId = "141";
                    direction = "有机合成工";
                    zsid = 107;
                    break;
                case "苦卤综合利用工":
                    subjectName = "应用化工技术<苦卤综合利用工>";
                    subjectId = "144";
                    direction = "苦卤综合利用工";
                    zsid = 110;
                    break;
                default:
                    subjectName = "应用化工技术<蒸馏工>";
                    subjectId = "143";
                    direction = "蒸馏工"; 
                    zsid = 109;
                    break;
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        { 
            //网络检测
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                try
                {
                    if (Factory.Factory.IsCertificate(LoginWaitting.newuser.ID.ToString()))
                    {
                        NewDt = Factory.Factory.GetNewSubjectAndDirection(LoginWaitting.userid, LoginWaitting.password);
                        if (NewDt.Rows[0]["name2"].ToString().Contains("应用化工技术") && NewDt.Rows[0]["direction"].ToString() != "")
                        {         
                            LoginWaitting.newuser.SubjectID = NewDt.Rows[0]["id2"].ToString();
                            LoginWaitting.newuser.SubjectName = NewDt.Rows[0]["name2"].ToString();
                            LoginWaitting.newuser.Direction = NewDt.Rows[0]["direction"].ToString();

                            LoginWaitting.listStudent[8]  = LoginWaitting.newuser.SubjectName;
                            LoginWaitting.listStudent[16] = LoginWaitting.newuser.SubjectID;
                            LoginWaitting.listStudent[19] =LoginWaitting.newuser.Direction;

                            frmCerWaitting.DtCerInfo.Rows[0]["name"] = LoginWaitting.newuser.Direction;

                            string Path = Application.StartupPath + "\\" + LoginWaitting.userid + "\\CertificateInfo\\Certificate .oly";
                            Model.BinarySerializer.BinarySave(frmCerWaitting.DtCerInfo, Path);

                            LoginWaitting.UserInfo.UserInfoNew = LoginWaitting.listStudent;
                            Model.BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                        }

                        frmShengqingNo frm = new frmShengqingNo();
                        frm.MdiParent = this.ParentForm;
                        frm.WindowState = FormWindowState.Maximized;
                        frm.Show();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("您的证书已申请！");
                        ShengQing();
                    }
                }
                catch
                {
                    MessageBox.Show("请在网络正常时使用此功能！");
                }

            }
            else
            {
                MessageBox.Show("该功能需要在网络正常时才可以使用！");
            }
        }

        private void lblschoolName_Click(object sender, EventArgs e)
        {

        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(LoginWaitting.newuser.Mobile))
            {
                MessageBox.Show("请在登录时输入手机号");
                return;
            }
            if (LoginWaitting.newuser.IsSend != "True" && LoginWaitting.SendInfo1(LoginWaitting.newuser.Mobile)) 
            { 
                LoginWaitting.listStudent[21] = "True";
                LoginWaitting.newuser.IsSend = "True";
                LoginWaitting.UserInfo.UserInfoNew = LoginWaitting.listStudent;
                Model.BinarySerializer.BinarySave(LoginWaitting.UserInfo, LoginWaitting.UserFilePath);
                System.Threading.Thread.Sleep(2000);

            };
            Factory.Factory.SaveMivinex(LoginWaitting.newuser.StudentID, LoginWaitting.newuser.Name, LoginWaitting.newuser.PersonalID);

            string parameter = "username=ETL" + LoginWaitting.newuser.Mobile + "&psw=" + LoginWaitting.newuser.Mobile + "&from=http://partner.example";
            string strPostResponse = LoginWaitting.HttpPost(Properties.Settings.Default.CoursePortalUrl, parameter);
            string StrName = Application.StartupPath + "/test.html";
            if (System.IO.File.Exists(StrName)) System.IO.File.Delete(StrName);

            System.IO.File.WriteAllText(StrName, strPostResponse);
            System.Diagnostics.Process.Start(StrName);
        }

    }
}
