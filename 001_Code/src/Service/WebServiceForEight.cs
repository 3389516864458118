using System;
using System.Data;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Service.ww {
    /// <summary>
    /// 平台服务 WebServiceForEight 的客户端代理,地址取自设置 Service_ww_WebServiceForEight
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WebServiceForEightSoap", Namespace = "http://tempuri.org/")]
    public class WebServiceForEight : SoapHttpClientProtocol {
        public SecurityToken SecurityTokenValue;

        public WebServiceForEight() {
            this.Url = global::Service.Properties.Settings.Default.Service_ww_WebServiceForEight;
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/GetUserInfoByPid")]
        public UserInfo GetUserInfoByPid(string personalid) {
            return (UserInfo)this.Invoke("GetUserInfoByPid", new object[] { personalid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/UpdateUserInfo")]
        public void UpdateUserInfo(UserInfo ui) {
            this.Invoke("UpdateUserInfo", new object[] { ui });
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/LoginNew")]
        public string[] LoginNew(string userid, string pwd, string schoolid) {
            return (string[])this.Invoke("LoginNew", new object[] { userid, pwd, schoolid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/IsUser")]
        public bool IsUser(int userID) {
            return (bool)this.Invoke("IsUser", new object[] { userID })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/getifshow")]
        public bool getifshow(string SeriesCode) {
            return (bool)this.Invoke("getifshow", new object[] { SeriesCode })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/UpdateSeries")]
        public bool UpdateSeries(int id, int userid, int ifshow) {
            return (bool)this.Invoke("UpdateSeries", new object[] { id, userid, ifshow })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/YesNo")]
        public int YesNo(string SeriesCode) {
            return (int)this.Invoke("YesNo", new object[] { SeriesCode })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/Download")]
        public DataSet Download(int moduleid) {
            return (DataSet)this.Invoke("Download", new object[] { moduleid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/ModuleAll")]
        public DataTable ModuleAll(int userID) {
            return (DataTable)this.Invoke("ModuleAll", new object[] { userID })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/ServerAddr")]
        public string ServerAddr() {
            return (string)this.Invoke("ServerAddr", new object[0])[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/getUserModuleAnswer")]
        public string getUserModuleAnswer(string userid, string moduleid) {
            return (string)this.Invoke("getUserModuleAnswer", new object[] { userid, moduleid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/updateAnswer")]
        public bool updateAnswer(string userid, string[] list) {
            return (bool)this.Invoke("updateAnswer", new object[] { userid, list })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/SaveUserModuleAnswer")]
        public bool SaveUserModuleAnswer(string userId, string ModuleId, string AnswerString) {
            return (bool)this.Invoke("SaveUserModuleAnswer", new object[] { userId, ModuleId, AnswerString })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/GetVersion")]
        public string GetVersion() {
            return (string)this.Invoke("GetVersion", new object[0])[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/GetNoticeMain")]
        public string GetNoticeMain() {
            return (string)this.Invoke("GetNoticeMain", new object[0])[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/ExamAll")]
        public DataTable ExamAll(int Id) {
            return (DataTable)this.Invoke("ExamAll", new object[] { Id })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/GetNotice")]
        public DataTable GetNotice() {
            return (DataTable)this.Invoke("GetNotice", new object[0])[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/QuestionCount")]
        public int QuestionCount(int moduleId) {
            return (int)this.Invoke("QuestionCount", new object[] { moduleId })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/IsUpdateQuestion")]
        public bool IsUpdateQuestion(int moduleid, int code) {
            return (bool)this.Invoke("IsUpdateQuestion", new object[] { moduleid, code })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/UpdateSubject")]
        public bool UpdateSubject(string subjectid, string direction, string userid) {
            return (bool)this.Invoke("UpdateSubject", new object[] { subjectid, direction, userid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/InsertExamInfo")]
        public bool InsertExamInfo(int userid, int zsid, string time, int subjectid) {
            return (bool)this.Invoke("InsertExamInfo", new object[] { userid, zsid, time, subjectid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/UserCer")]
        public DataTable UserCer(string userid) {
            return (DataTable)this.Invoke("UserCer", new object[] { userid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/IsCertificate")]
        public bool IsCertificate(string userid) {
            return (bool)this.Invoke("IsCertificate", new object[] { userid })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/GetNewSubjectAndDirection")]
        public DataTable GetNewSubjectAndDirection(string UserName, string Pwd) {
            return (DataTable)this.Invoke("GetNewSubjectAndDirection", new object[] { UserName, Pwd })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/BBSUrl")]
        public string BBSUrl() {
            return (string)this.Invoke("BBSUrl", new object[0])[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/GetUrl")]
        public string GetUrl() {
            return (string)this.Invoke("GetUrl", new object[0])[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/PDFlist")]
        public DataTable PDFlist(int StudentId) {
            return (DataTable)this.Invoke("PDFlist", new object[] { StudentId })[0];
        }

        [SoapHeader("SecurityTokenValue")]
        [SoapDocumentMethod("http://tempuri.org/UpdatePassword")]
        public int UpdatePassword(string oldpassword, string newpassword, int userid, string username) {
            return (int)this.Invoke("UpdatePassword", new object[] { oldpassword, newpassword, userid, username })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetAuthCode")]
        public string GetAuthCode(string mobile) {
            return (string)this.Invoke("GetAuthCode", new object[] { mobile })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateIsSend")]
        public void UpdateIsSend(int userid, bool issend) {
            this.Invoke("UpdateIsSend", new object[] { userid, issend });
        }

        [SoapDocumentMethod("http://tempuri.org/SaveMivinex")]
        public void SaveMivinex(string stuid, string name, string personalid) {
            this.Invoke("SaveMivinex", new object[] { stuid, name, personalid });
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateMobile")]
        public void UpdateMobile(string stuid, string mobile) {
            this.Invoke("UpdateMobile", new object[] { stuid, mobile });
        }

        [SoapDocumentMethod("http://tempuri.org/GetPostConfig")]
        public string GetPostConfig() {
            return (string)this.Invoke("GetPostConfig", new object[0])[0];
        }
    }

    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    [XmlRoot(Namespace = "http://tempuri.org/", IsNullable = false)]
    public class SecurityToken : SoapHeader {
        public string Key;
    }

    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class UserInfo {
        public int? Id;
        public string Name;
        public string PersonalId;
        public string Address;
        public string CertName;
        public string Direction;
        public string Email;
        public string Mobile;
        public string Others;
        public int? SchoolId;
        public string SchoolName;
        public string Site;
        public string StudentId;
        public int? SubjectId;
        public string SubjectName;
        public string SubjectTypeName;
    }
}
