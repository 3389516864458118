/*
 * A static facade over the service layer. Each public method builds a new Service.getService
 * behind the Service.IgetService interface, forwards its arguments and returns the service's
 * result unchanged. No state is kept between calls, so the methods need no setup and can be called
 * in any order. A few methods do their own work. The two GetQuestionListHashCode overloads fold a
 * list into a single int. GetIsPost and GetIsPostWeb split the comma-separated post configuration
 * and pick its first or second entry.
 */
using System;
using System.Collections.Generic;
using Model;
using System.Data;
using PlugIn;
using System.Data.SqlClient;


namespace Factory
{
    /// <summary>
    /// Every member is static and creates its own service object, so callers never need an instance
    /// of this class or any initialisation step.
    /// </summary>
    public class Factory
    {

        //Login
        #region Login

      
        public static List<string> Login(string userid, string pwd,int schoolId)
        {
            // A fresh service object is made on each call and dropped afterwards; nothing is
            // cached or shared with the other methods.
            Service.IgetService service = new Service.getService();
            // The list is whatever the service builds for this user id, password and school id; it
            // is passed back unchanged.
            return service.Login(userid, pwd,schoolId);
        }

        #endregion

        //GetUserInfoByPid
        #region GetUserInfoByPid

        public static User GetUserInfoByPid(string personalid)
        {
            Service.IgetService service = new Service.getService();
            return service.GetUserInfoByPid(personalid);
        }

        #endregion

        //UpdateUserInfo
        #region UpdateUserInfo

        public static void UpdateUserInfo(User u)
        {
            Service.IgetService service = new Service.getService();
            service.UpdateUserInfo(u);
        }

        #endregion

        //YesNo
        #region YesNo

        public static int YesNo(string SeriesCode)
        {
            Service.IgetService service = new Service.getService();
            return service.YesNo(SeriesCode);
        }

        #endregion

        //UpdateSeries
        #region UpdateSeries

        public static bool UpdateSeries(int id, int userid, int ifshow)
        {
            Service.IgetService service = new Service.getService();
            // The service's bool is returned as is; ifshow is forwarded as an int and never
            // checked or converted here.
            return service.UpdateSeries(id, userid, ifshow);
        }

        #endregion

        //getifshow
        #region getifshow

        public static bool getifshow(string SeriesCode)
        {
            Service.IgetService service = new Service.getService();
            return service.getifshow(SeriesCode);
        }

        #endregion

         //IsUser
        #region IsUser

        public static bool IsUser(int userID)
        {
            Service.IgetService service = new Service.getService();
            return service.IsUser(userID);
        }

        #endregion

        //ModuleAll
        #region ModuleAll
       
        public static DataTable moduleAll(int userID)
        {
            // The DataTable comes straight from the service, so its columns are whatever the
            // service selects for this user.
            Service.IgetService service = new Service.getService();
            return service.ModuleAll(userID);
        }

        #endregion

        //Download
        #region Download

        public static List<Question> Download(int moduleid)
        {
            // The try/catch handles nothing. Any exception from creating the service or from the
            // download is thrown on to the caller.
            try
            {
                Service.IgetService service = new Service.getService();
                return service.Download(moduleid);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        //ServerAddr
        #region ServerAddr

        public static string ServerAddr()
        {
            Service.IgetService service = new Service.getService();
            return service.ServerAddr();
        }

        #endregion

        //GetUserModuleAnswer
        #region GetUserModuleAnswer

        public static string GetUserModuleAnswer(string userid, string moduleid)
        {
            Service.IgetService service = new Service.getService();
            return service.getUserModuleAnswer(userid, moduleid);
        }

        #endregion


        #region updateAnswer

        /// <summary>
        /// The answer list is passed to the service as it is, with no check for null or empty
        /// input.
        /// </summary>
        public static bool updateAnswer(string userid,List<string> list)
        {
            Service.IgetService service = new Service.getService();
            return service.updateAnswer(userid,list);
        }

        #endregion

        #region GetVersion

        public static string GetVersion()
        {
            Service.IgetService service = new Service.getService();
           return service.GetVersion();
        }

        #endregion


        #region GetNoticeMain

        public static string GetNoticeMain()
        {
            Service.IgetService service = new Service.getService();
            return service.GetNoticeMain();
        }

        #endregion


        #region GetDownURL

        public static string GetDownURL()
        {
            Service.IgetService service = new Service.getService();
            return service.GetDownURL();
        }

        #endregion

        
        #region ExamAll

        public static DataTable ExamAll(int Id)
        {
            Service.IgetService service = new Service.getService();
            return service.ExamAll(Id);
        }
        #endregion

        
        #region GetNotice

        public static DataTable GetNotice()
        {
            Service.IgetService service = new Service.getService();
            return service.GetNotice();
        }
        #endregion
        /// <summary>
        /// The count is the service's value for this module; no caching, so each call queries
        /// again.
        /// </summary>
        public static int QuestionCount(int moduleId)
        {
            Service.IgetService service = new Service.getService();
            return service.QuestionCount(moduleId);
        }

        #region IsUpdateQuestion
        /// <summary>
        /// 是否是部分的下载
        /// </summary>
        public static bool IsUpdateQuestion(int moduleid , int code )
        {
            Service.IgetService service = new Service.getService();
            return service.IsUpdateQuestion(moduleid,code);
        }
        /// <summary>
        /// 得到一个HashCode
        /// </summary>
        public static int GetQuestionListHashCode(List<Question> list)
        {
            // The result starts at 0, so a null list and an empty list both produce 0.
            int result = 0;
            if (list == null)
            {
                return result;
            }
            else
            { 
                // Each item adds the XOR of its id hash and its Context hash. Addition is
                // commutative, so reordering the same questions gives the same total. For example,
                // an item with hashes 5 and 3 adds 6. A second item with hashes 1 and 0 adds 1,
                // for a total of 7.
                foreach (Question item in list)
                {
                    result = result + (item.QusetionId.GetHashCode() ^ item.Context.GetHashCode());
                }
                return result;
            }
            
        }
        #endregion

        #region UpdateSubject
        /// <summary>
        /// 更新专业方向
        /// </summary>
        public static bool UpdateSubject(string subjectid, string direction, string userid)
        {
            Service.IgetService service = new Service.getService();
            return service.UpdateSubject(subjectid, direction, userid);
        }

        #endregion


        /// <summary>
        /// The arguments are forwarded in the same order the service takes them; the time is passed
        /// as a string and is not parsed here.
        /// </summary>
        public static bool InsertExamInfo(int userid, int zsid, string time, int subjectid)
        {
            Service.IgetService service = new Service.getService();
            return service.InsertExamInfo(userid, zsid, time, subjectid);
        }

        public static DataTable UserCer(string userid)
        {
            Service.IgetService service = new Service.getService();
            return service.UserCer(userid);
        }

        public static bool IsCertificate(string userid)
        {
            Service.IgetService service = new Service.getService();
            return service.IsCertificate(userid);
        }

        public static DataTable GetNewSubjectAndDirection(string UserName, string Pwd)
        {
            Service.IgetService service = new Service.getService();
            return service.GetNewSubjectAndDirection(UserName, Pwd);
        }

        public static string BBSUrl()
        {
            Service.IgetService service = new Service.getService();
            return service.BBSUrl();
        }

        #region 用户题目答案保存接口
        /// <summary>
        /// 保存用户做题的答案
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="ModuleId">学习中心模块ID</param>
        /// <param name="AnswerString">答题字符串</param>
        /// <returns>是否保存成功，成功返回true，失败返回false</returns>
        public static bool SaveUserModuleAnswer(string userId, string ModuleId, string AnswerString)
        {
            Service.IgetService service = new Service.getService();
            return service.SaveUserModuleAnswer(userId, ModuleId, AnswerString);
        }
        #endregion              
        
        /// <summary>
        /// Forwards the student id and returns the service's table unchanged.
        /// </summary>
        public static DataTable GetPDFList(int StudentId)
        {
            Service.IgetService service = new Service.getService();
            return service.GetPDFList(StudentId);
        }



        /// <summary>
        /// The int result is the service's own status value, returned without interpretation.
        /// </summary>
        public static int UpdatePassword(string oldpassword, string newpassword, int userid, string username)
        {
            Service.IgetService service = new Service.getService();
            return service.UpdatePassword(oldpassword, newpassword, userid, username);
        }

        public static byte[] DownloadPlugIn(string plug)
        {
            try
            {
                Service.IgetService service = new Service.getService();
                return service.DownloadPlugIn(plug);
            }
            catch (Exception ex)
            {
                // As in Download, the catch only rethrows, so the caller sees any failure from
                // fetching the plug-in bytes.
                throw ex;
            }
        }

        #region PlugIn

        /// <summary>
        /// This is an overload of the Question version, chosen by the list's element type. It uses
        /// the same sum-of-XOR scheme, built from Title and Options instead of id and Context. A
        /// null list gives 0.
        /// </summary>
        public static int GetQuestionListHashCode(List<PlugIn.OperateQuestion> list)
        {
            int result = 0;
            if (list == null)
            {
                return result;
            }
            else
            {
                foreach (PlugIn.OperateQuestion item in list)
                {
                    // Both hashes come from GetHashCode on Title and Options. The total therefore
                    // depends on how those types compute their hashes, and not on the items'
                    // positions in the list.
                    result = result + (item.Title.GetHashCode() ^ item.Options.GetHashCode());
                }
                return result;
            }
        }

        public static List<string> GetFileName()
        {
            Service.IgetService service = new Service.getService();
            return service.GetFileName();
        }

        public static string GetPlugInVersion(string plugName)
        {
            Service.IgetService service = new Service.getService();
            return service.GetPlugInVersion(plugName);
        }
        public static string GetCheckTime()
        {
            Service.IgetService service = new Service.getService();
            return service.GetCheckTime();
        }
        #endregion

        /// <summary>
        /// The mobile number is forwarded as given. The returned code string comes from the service
        /// and is not checked here.
        /// </summary>
        public static string GetAuthCode(string mobile)
        {
            Service.IgetService service = new Service.getService();
            return service.GetAuthCode( mobile);
        }

        public static void  UpdateIsSend(int userid, bool issend)
        {
            Service.IgetService service = new Service.getService();
            service.UpdateIsSend(userid,issend);
        }

        /// <summary>
        /// Forwards the three strings in order and returns nothing, so the caller gets no success
        /// flag.
        /// </summary>
        public static void SaveMivinex(string stuid, string name, string personalid)
        {
           Service.IgetService service = new Service.getService();
           service.SaveMivinex(stuid,name,personalid);
        }

        public static void UpdateMobile(string stuid, string mobile)
        {
            Service.IgetService service = new Service.getService();
            service.UpdateMobile(stuid, mobile);
        }

        public static string GetIsPost()
        { 
            Service.IgetService service = new Service.getService();
            // The configuration is fetched on every call, and GetIsPost and GetIsPostWeb each
            // fetch it separately.
            string postUrl = service.GetPostConfig();
            // Both an empty string and null fall through to the empty-string return below.
            if (postUrl != "" && postUrl!=null)
            {
                string[] url = postUrl.Split(',');
                // At least two comma-separated parts are required. "a,b" gives "a", while a value
                // with no comma, such as "a", gives "". With "a,b,c" only the first part is used.
                if (url.Length >= 2)
                {
                    return url[0];
                }
            }
            // This is the fallback when the configuration is missing or has fewer than two parts.
            return "";
        }

        public static string GetIsPostWeb()
        {
            Service.IgetService service = new Service.getService();
            string postUrl = service.GetPostConfig();
            if (postUrl != "" && postUrl != null)
            {
                // The split is the same as in GetIsPost, so both methods read the same two-part
                // layout of one configuration value.
                string[] url = postUrl.Split(',');
                if (url.Length >= 2)
                {
                    // Returns the second part. For example, "a,b" yields "b", and any parts after
                    // it are ignored.
                    return url[1];
                }
            }
            // Returned on the same conditions as in GetIsPost, so "" means the configuration is
            // missing or incomplete.
            return "";
        }


    }

}
