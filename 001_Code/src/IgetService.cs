/*
 * Declares the operations a service implementation must provide, covering login and user records,
 * modules with their questions and answers, exams and certificates, notices, and downloads
 * returned as byte arrays. Being an interface, it fixes only signatures, so callers depend on
 * these parameter and return types.
 */
using System.Collections.Generic;
using System.Data;
using Model;

namespace Service {
    public interface IgetService {
        /// <summary>
        /// Takes credentials plus a school id and returns a list of strings rather than one result.
        /// </summary>
        List<string> Login(string Userid, string Pwd, int schoolId);
        User GetUserInfoByPid(string personalid);
        void UpdateUserInfo(User u);
        bool IsUser(int userID);
        bool getifshow(string seriescode);
        bool UpdateSeries(int id, int userid, int ifshow);
        int YesNo(string SeriersCode);
        DataTable ModuleAll(int userID);
        List<Question> Download(int moduleid);
        string ServerAddr();
        /// <summary>
        /// Returns a module's answers as one string, matching the single string
        /// SaveUserModuleAnswer accepts, while updateAnswer takes a list instead.
        /// </summary>
        string getUserModuleAnswer(string userid, string moduleid);
        bool updateAnswer(string userid, List<string> list);
        string GetVersion();
        string GetNoticeMain();
        DataTable ExamAll(int Id);
        DataTable GetNotice();
        int QuestionCount(int moduleId);
        bool IsUpdateQuestion(int moduleid, int code);
        bool UpdateSubject(string subjectid, string direction, string userid);
        bool InsertExamInfo(int userid, int zsid, string time, int subjectid);
        DataTable UserCer(string userid);
        bool IsCertificate(string userid);
        DataTable GetNewSubjectAndDirection(string UserName, string Pwd);
        string BBSUrl();
        DataTable GetPDFList(int StudentId);
        /// <summary>
        /// Reports its outcome as an int, unlike the bool most other update methods return.
        /// </summary>
        int UpdatePassword(string oldpassword, string newpassword, int userid, string username);
        string GetDownURL();
        byte[] DownloadPlugIn(string plug);
        /// <summary>
        /// Yields ids of the same type DownloadOperateQuestion takes.
        /// </summary>
        List<int> GetOperateQuestionIdList(int moduleId);
        byte[] DownloadOperateQuestion(int questionId);
        List<string> GetFileName();
        string GetPlugInVersion(string plugName);
        bool SaveUserModuleAnswer(string userId, string ModuleId, string AnswerString);
        string GetCheckTime();
        string GetAuthCode(string mobile);
        /// <summary>
        /// Returns void, so any failure can reach callers only as an exception.
        /// </summary>
        void UpdateIsSend(int userid, bool issend);
        void SaveMivinex(string stuid, string name, string personalid);
        void UpdateMobile(string stuid, string mobile);
        string GetPostConfig();
    }
}
