/*
 * Turns calls on the IgetService interface into calls on two web service proxies,
 * WebServiceForEight and QuestionWebService. Each method creates a fresh proxy, and most
 * WebServiceForEight calls first attach a SecurityToken whose Key is Statics.Token, then pass
 * their arguments through unchanged. Nothing is kept between calls except the two static fields.
 * Most results come back exactly as the proxy returns them. A few are reshaped: GetUserInfoByPid
 * and UpdateUserInfo copy fields between UserInfo and the Model User, Download parses question
 * rows, and array results become Lists. QuestionWebService calls and the last group of
 * WebServiceForEight calls send no token, and that last group disposes the proxy afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Model;
using Service.ww;
using Service.oqs;

namespace Service {
    public class getService : IgetService {
        /// <summary>
        /// Public and static, so one value starting as an empty string is shared by every instance;
        /// none of this class's methods read or write it.
        /// </summary>
        public static string stringtxt = "";
        /// <summary>
        /// Evaluated once when the type is initialized and shared by every instance.
        /// </summary>
        private static string conntr = DB.conn();

        /// <summary>
        /// Returns null when the service returns no UserInfo for personalid; otherwise it copies
        /// each field into a new User. Id and SchoolId are read through .Value, so either one being
        /// empty on the returned UserInfo throws InvalidOperationException.
        /// </summary>
        public User GetUserInfoByPid(string personalid) {
            // The token has to be set on SecurityTokenValue before the call, since the request
            // sends whatever token the proxy holds at that point.
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            UserInfo ui = ws.GetUserInfoByPid(personalid);

            User u = null;
            if (ui != null) {
                u = new User();
                u.ID = ui.Id.Value;
                u.Name = ui.Name;
                u.PersonalID = ui.PersonalId;
                u.Address = ui.Address;
                u.Direction = ui.Direction;
                u.Email = ui.Email;
                u.Mobile = ui.Mobile;
                u.Others = ui.Others;
                u.SchoolID = ui.SchoolId.Value;
                u.SchoolName = ui.SchoolName;
                u.Site = ui.Site;
                u.StudentID = ui.StudentId;
                u.SubjectID = ui.SubjectId.ToString();
                u.SubjectName = ui.SubjectName;
                // SubjectTypeID receives the subject type's name, not an id; UpdateUserInfo sends
                // it back into SubjectTypeName, so the pair round-trips.
                u.SubjectTypeID = ui.SubjectTypeName;
            }
            return u;

        }


        /// <summary>
        /// Builds a UserInfo from u field by field, the reverse of GetUserInfoByPid. It also sends
        /// Certificate as CertName, which the read path never copies back. u must not be null.
        /// </summary>
        public void UpdateUserInfo(User u) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            UserInfo ui = new UserInfo();
            ui.Id = u.ID;
            ui.Name = u.Name;
            ui.PersonalId = u.PersonalID;
            ui.Address = u.Address;
            ui.CertName = u.Certificate;
            ui.Direction = u.Direction;
            ui.Email = u.Email;
            ui.Mobile = u.Mobile;
            ui.Others = u.Others;
            ui.SchoolId = u.SchoolID;
            ui.SchoolName = u.SchoolName;
            ui.Site = u.Site;
            ui.StudentId = u.StudentID;
            // Convert.ToInt32 turns "12" into 12 and a null string into 0, but throws
            // FormatException for non-numeric text, so the update is never sent.
            ui.SubjectId = Convert.ToInt32(u.SubjectID);
            ui.SubjectName = u.SubjectName;
            ui.SubjectTypeName = u.SubjectTypeID;
            ws.UpdateUserInfo(ui);
        }

        /// <summary>
        /// Returns the strings from LoginNew in the order the service gives them; schoolId is sent
        /// as text, so 3 becomes "3". A null array from the service makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        public List<string> Login(string Userid, string Pwd, int schoolId) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            string[] rss = ws.LoginNew(Userid, Pwd, schoolId.ToString());
            List<string> array = new List<string>();
            array.AddRange(rss);
            return array;
        }

        public bool IsUser(int userID) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.IsUser(userID);
        }

        public bool getifshow(string SeriesCode) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.getifshow(SeriesCode);
        }

        public bool UpdateSeries(int id, int userid, int ifshow) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.UpdateSeries(id,userid,ifshow);
        }
        public int YesNo(string SeriesCode)
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.YesNo(SeriesCode);
        }
        /// <summary>
        /// Fetches the module's question rows and keeps only those whose context text passes
        /// Check.IsValidString, parsing each one into a Question. Exceptions from the service call
        /// or from reading Tables[0] reach the caller.
        /// </summary>
        public List<Question> Download(int moduleid) {
            List<Question> qu = null;
            try {
                WebServiceForEight ws = new WebServiceForEight();
                SecurityToken ts = new SecurityToken();
                ts.Key = Statics.Token;
                ws.SecurityTokenValue = ts;
                DataSet ds = ws.Download(moduleid);
                qu = new List<Question>();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                    // A row whose id is not an integer, or whose parsing throws, is dropped
                    // silently. For example, 10 rows with 2 bad ones yield 8 questions and no
                    // error.
                    try {
                        string first = ds.Tables[0].Rows[i]["id"].ToString();
                        string second = ds.Tables[0].Rows[i]["context"].ToString();
                        if (Check.IsValidString(second)) {
                            Question q = Check.GetQuestionByString(second);
                            // The question id is taken from the row's id column, not from the
                            // context text.
                            q.QusetionId = Convert.ToInt32(first);
                            qu.Add(q);
                        }
                    }
                    catch {
                    }
                }
            }
            catch (Exception e) {
                // qu is assigned before the loop and any earlier failure is rethrown, so the
                // method either throws or returns a list, possibly empty, and never null.
                throw e;
            }
            return qu;
        }

        /// <summary>
        /// Passes the service's DataTable through unchanged; its columns are defined by the
        /// service.
        /// </summary>
        public DataTable ModuleAll(int userID) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.ModuleAll(userID);
        }

        public string ServerAddr() {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.ServerAddr();
        }

        /// <summary>
        /// Any exception while building the proxy or calling the service is caught and turned into
        /// an empty string.
        /// </summary>
        public string getUserModuleAnswer(string userid, string moduleid) {
            try {
                WebServiceForEight ws = new WebServiceForEight();
                SecurityToken ts = new SecurityToken();
                ts.Key = Statics.Token;
                ws.SecurityTokenValue = ts;
                return ws.getUserModuleAnswer(userid, moduleid);
            }
            catch {
                return "";
            }
        }

        /// <summary>
        /// Sends list as an array and returns the service's true or false. Any exception, including
        /// the NullReferenceException raised when list is null, is caught and becomes false.
        /// </summary>
        public bool updateAnswer(string userid, List<string> list) {
            try {
                WebServiceForEight ws = new WebServiceForEight();
                SecurityToken ts = new SecurityToken();
                ts.Key = Statics.Token;
                ws.SecurityTokenValue = ts;
                if(ws.updateAnswer(userid, list.ToArray()))
                {
                    return true;
                }
                return false;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Unlike updateAnswer, this catches nothing, so service failures reach the caller.
        /// </summary>
        public bool SaveUserModuleAnswer(string userId, string ModuleId, string AnswerString)
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.SaveUserModuleAnswer(userId,ModuleId,AnswerString);
        }

        public string GetVersion() {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.GetVersion();
        }

        public string GetNoticeMain() {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.GetNoticeMain();
        }

        public DataTable ExamAll(int Id) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.ExamAll(Id);
        }
        public DataTable GetNotice() {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.GetNotice();

        }
        
        /// <summary>
        /// Returns the service's count unchanged; no local check is made against the questions
        /// Download actually parses.
        /// </summary>
        public int QuestionCount(int moduleId)
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.QuestionCount(moduleId);

        }

        public bool IsUpdateQuestion(int moduleid,int code)
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.IsUpdateQuestion(moduleid, code);

        }

        public bool UpdateSubject(string subjectid,string direction,string userid)
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.UpdateSubject(subjectid,direction,userid);
        }

        public bool InsertExamInfo(int userid,int zsid,string time,int subjectid) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.InsertExamInfo(userid, zsid, time,subjectid);
        }

        public DataTable UserCer(string userid) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.UserCer(userid);
        }
        public bool IsCertificate(string userid) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.IsCertificate(userid);
        }

        public DataTable GetNewSubjectAndDirection(string UserName, string Pwd) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.GetNewSubjectAndDirection(UserName, Pwd);
        }

        public string BBSUrl() {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.BBSUrl();
        }

        /// <summary>
        /// Exposed as GetDownURL but forwards to the proxy's GetUrl operation.
        /// </summary>
        public string GetDownURL()
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.GetUrl();
        }

        /// <summary>
        /// Forwards to the proxy's PDFlist operation with StudentId and returns its DataTable as
        /// is.
        /// </summary>
        public DataTable GetPDFList(int StudentId)
        {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.PDFlist(StudentId);
        }

        /// <summary>
        /// Returns the service's integer result unchanged; what each value means is decided by the
        /// service.
        /// </summary>
        public int UpdatePassword(string oldpassword, string newpassword, int userid, string username) {
            WebServiceForEight ws = new WebServiceForEight();
            SecurityToken ts = new SecurityToken();
            ts.Key = Statics.Token;
            ws.SecurityTokenValue = ts;
            return ws.UpdatePassword(oldpassword, newpassword, userid, username);
        }

        /// <summary>
        /// QuestionWebService proxies are built with no SecurityToken, unlike the
        /// WebServiceForEight calls above, and they are not disposed.
        /// </summary>
        public byte[] DownloadPlugIn(string plug) {
            QuestionWebService ws = new QuestionWebService();
            return ws.DownloadPlugIn(plug);
        }

        public byte[] DownloadOperateQuestion( int questionId) {
            QuestionWebService ws = new QuestionWebService();
            return ws.DownloadOperateQuestion(questionId);
        }

        /// <summary>
        /// Copies the returned id array into a new List; a null array makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        public List<int> GetOperateQuestionIdList(int moduleId) {
            QuestionWebService ws = new QuestionWebService();
            List<int> list = new List<int>();
            list.AddRange(ws.GetOperateQuestionIdList(moduleId));
            return list;
        }

        /// <summary>
        /// Same array-to-List copy as GetOperateQuestionIdList, with the same ArgumentNullException
        /// when the service returns null.
        /// </summary>
        public List<string> GetFileName() {
            QuestionWebService ws = new QuestionWebService();
            string[] str = ws.GetFileName();
            List<string> list = new List<string>();
            list.AddRange(str);
            return list;
        }

        public string GetPlugInVersion(string plugName) {
            QuestionWebService ws = new QuestionWebService();
            return ws.GetPlugInVersion(plugName);
        }

        public string GetCheckTime() {
            QuestionWebService ws = new QuestionWebService();
            return ws.GetCheckTime();
        }
        /// <summary>
        /// 手机获取验证码
        /// </summary>
        /// <param name="mobile">手机号</param>
        public string GetAuthCode(string mobile)
        {
            // This method and the four after it create WebServiceForEight without attaching a
            // token and call Dispose only after the service call returns normally.
            WebServiceForEight ws = new WebServiceForEight();
            string code = ws.GetAuthCode(mobile);
            ws.Dispose();
            return code;

        }
        /// <summary>
        /// 修改信息是否发送
        /// </summary>
        public void UpdateIsSend(int userid, bool issend)
        {
            WebServiceForEight ws = new WebServiceForEight();
            ws.UpdateIsSend(userid, issend);
            ws.Dispose();
        }

        public void SaveMivinex(string stuid, string name, string personalid)
        {
            WebServiceForEight ws = new WebServiceForEight();
            ws.SaveMivinex(stuid, name, personalid);
            ws.Dispose();
        }

        public void UpdateMobile(string stuid, string mobile)
        {
            WebServiceForEight ws = new WebServiceForEight();
            ws.UpdateMobile(stuid, mobile);
            ws.Dispose();
        }

        public string GetPostConfig()
        {
            WebServiceForEight ws = new WebServiceForEight();
            // The result is read into a local before Dispose, so disposing the proxy does not
            // affect the returned string.
            string postconfig = ws.GetPostConfig();
            ws.Dispose();
            return postconfig;
        }

    }
}
