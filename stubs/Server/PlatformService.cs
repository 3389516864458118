// 替身(stand-in): 平台服务器的各个服务方法,名称与参数同 Service.ww.WebServiceForEight 和 Service.oqs.QuestionWebService。
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Belvezo.Utility.Serialization.Byte;
using Model;
using PlugIn;
using Service;
using Service.ww;

namespace StandIn
{
    public class PlatformService
    {
        readonly DataSet seed = new DataSet();
        readonly string folder, baseUrl;
        readonly Dictionary<string, string> moduleAnswers = new Dictionary<string, string>();
        readonly Dictionary<string, string[]> answerLists = new Dictionary<string, string[]>();
        readonly Dictionary<string, string> mivinex = new Dictionary<string, string>();
        readonly HashSet<string> partnerUsers = new HashSet<string>();
        readonly Random random = new Random();

        public PlatformService(string folder, string baseUrl)
        {
            this.folder = folder;
            this.baseUrl = baseUrl;
            seed.ReadXml(Path.Combine(folder, "seed.xml"));
            Seed("user").Columns.Add("applied");
        }

        public void Log(string text)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text;
            Console.WriteLine(line);
            File.AppendAllText(Path.Combine(folder, "server.log"), line + Environment.NewLine);
        }

        /// <summary>种子数据,运行中的修改也在其中</summary>
        public DataSet Data { get { return seed; } }

        DataTable Seed(string name) { return seed.Tables[name]; }
        string Config(string name) { return Seed("config").Rows[0][name].ToString(); }
        DataRow User(Func<DataRow, bool> match) { return Seed("user").Rows.Cast<DataRow>().FirstOrDefault(match); }
        DataRow UserById(int id) { return User(r => r["id"].ToString() == id.ToString()); }
        IEnumerable<DataRow> Rows(string table, string column, object value)
        {
            return Seed(table).Rows.Cast<DataRow>().Where(r => r[column].ToString() == value.ToString());
        }

        static DataTable Table(string name, params string[] columns)
        {
            var table = new DataTable(name);
            foreach (var c in columns) table.Columns.Add(c);
            return table;
        }

        // ---------- WebServiceForEight ----------

        public string[] LoginNew(string userid, string pwd, string schoolid)
        {
            var u = User(r => r["username"].ToString() == userid && r["schoolid"].ToString() == schoolid
                && string.Equals(r["password"].ToString(), pwd, StringComparison.OrdinalIgnoreCase));
            if (u == null)
                return new string[0];
            string subject = u["subjectid"].ToString();
            string subjectName = Rows("subject", "id", subject).Select(r => r["name"].ToString()).FirstOrDefault() ?? "";
            return new[] { u["id"], u["username"], u["password"], u["name"], u["studentid"], u["personalid"], u["schoolname"], u["site"],
                subjectName, u["timeofeducation"], u["address"], u["mobile"], u["email"], u["others"], u["certificate"], u["price"],
                subject, u["grade"], u["type"], u["direction"], u["schoolid"], u["issend"] }.Select(o => o.ToString()).ToArray();
        }

        public UserInfo GetUserInfoByPid(string personalid)
        {
            var u = User(r => r["personalid"].ToString() == personalid);
            if (u == null) return null;
            int subject = Convert.ToInt32(u["subjectid"]);
            return new UserInfo
            {
                Id = Convert.ToInt32(u["id"]), Name = u["name"].ToString(), PersonalId = personalid, Address = u["address"].ToString(),
                CertName = u["certificate"].ToString(), Direction = u["direction"].ToString(), Email = u["email"].ToString(),
                Mobile = u["mobile"].ToString(), Others = u["others"].ToString(), SchoolId = Convert.ToInt32(u["schoolid"]),
                SchoolName = u["schoolname"].ToString(), Site = u["site"].ToString(), StudentId = u["studentid"].ToString(), SubjectId = subject,
                SubjectName = Rows("subject", "id", subject).Select(r => r["name"].ToString()).FirstOrDefault(), SubjectTypeName = u["type"].ToString()
            };
        }

        public void UpdateUserInfo(UserInfo ui)
        {
            var u = UserById(ui.Id ?? 0);
            if (u == null) return;
            u["name"] = ui.Name; u["personalid"] = ui.PersonalId; u["address"] = ui.Address; u["certificate"] = ui.CertName;
            u["direction"] = ui.Direction; u["email"] = ui.Email; u["mobile"] = ui.Mobile; u["others"] = ui.Others;
            u["site"] = ui.Site; u["studentid"] = ui.StudentId; u["subjectid"] = ui.SubjectId;
        }

        // 激活码(许可证检查): 替身按始终拒绝的许可证服务器作答
        public bool IsUser(int userID) { return false; }
        public bool getifshow(string SeriesCode) { return false; }
        public bool UpdateSeries(int id, int userid, int ifshow) { return false; }
        public int YesNo(string SeriesCode) { return 0; }

        public DataSet Download(int moduleid)
        {
            var table = Table("question", "id", "context");
            foreach (var r in Rows("question", "moduleid", moduleid))
                table.Rows.Add(r["id"], r["context"]);
            var ds = new DataSet("questions");
            ds.Tables.Add(table);
            return ds;
        }

        DataTable Modules(int subjectId, string kind, params string[] columns)
        {
            var table = Table("module", columns);
            foreach (var r in Rows("module", "subjectid", subjectId).Where(r => r["kind"].ToString() == kind))
                table.Rows.Add(columns.Select(c => r[c]).ToArray());
            return table;
        }

        public DataTable ExamAll(int Id) { return Modules(Id, "exam", "id", "name", "time"); }

        public DataTable ModuleAll(int userID)
        {
            var u = UserById(userID);
            return Modules(u == null ? 0 : Convert.ToInt32(u["subjectid"]), "practice", "id", "name");
        }

        public int QuestionCount(int moduleId)
        {
            return Rows("question", "moduleid", moduleId).Count() + Rows("operate", "moduleid", moduleId).Count();
        }

        public bool IsUpdateQuestion(int moduleid, int code)
        {
            var questions = Rows("question", "moduleid", moduleid).Select(r => r["context"].ToString()).Where(Check.IsValidString)
                .Select(c => Check.GetQuestionByString(c)).ToList();
            var ids = Rows("question", "moduleid", moduleid).Where(r => Check.IsValidString(r["context"].ToString())).Select(r => Convert.ToInt32(r["id"])).ToList();
            for (int i = 0; i < questions.Count; i++) questions[i].QusetionId = ids[i];
            return QuestionBLL.GetQuestionListHashCode(questions) == code;
        }

        public string ServerAddr() { return baseUrl; }

        public string getUserModuleAnswer(string userid, string moduleid)
        {
            string answer;
            return moduleAnswers.TryGetValue(userid + "_" + moduleid, out answer) ? answer : "";
        }

        public bool SaveUserModuleAnswer(string userId, string ModuleId, string AnswerString)
        {
            if (UserById(Convert.ToInt32(userId)) == null) return false;
            moduleAnswers[userId + "_" + ModuleId] = AnswerString;
            return true;
        }

        public bool updateAnswer(string userid, string[] list)
        {
            answerLists[userid] = list ?? new string[0];
            return true;
        }

        public string GetVersion() { return Config("version"); }
        public string GetNoticeMain() { return Config("noticemain"); }
        public string GetPostConfig() { return Config("postconfig"); }
        public string BBSUrl() { return baseUrl + "bbs.html"; }
        public string GetUrl() { return baseUrl + "download/NordeLorSetup.exe"; }

        public DataTable GetNotice()
        {
            var table = Seed("notice").Copy();
            table.TableName = "notice";
            return table;
        }

        public bool UpdateSubject(string subjectid, string direction, string userid)
        {
            var u = UserById(Convert.ToInt32(userid));
            if (u == null || !Rows("subject", "id", subjectid).Any()) return false;
            u["subjectid"] = subjectid;
            u["direction"] = direction;
            return true;
        }

        public bool InsertExamInfo(int userid, int zsid, string time, int subjectid)
        {
            var u = UserById(userid);
            if (u == null || !Rows("certificate", "id", zsid).Any()) return false;
            u["applied"] = "1";
            Log(string.Format("证书申请: 用户{0} 证书{1} 专业{2} 时间{3}", userid, zsid, subjectid, time));
            return true;
        }

        public DataTable UserCer(string userid)
        {
            var table = Table("certificate", "id", "name", "subjectid", "price", "definition", "rank", "introduce", "effact", "description");
            var u = UserById(Convert.ToInt32(userid));
            if (u != null)
                foreach (var r in Rows("certificate", "name", u["certificate"]))
                    table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => r[c.ColumnName]).ToArray());
            return table;
        }

        // true: 尚未申请证书
        public bool IsCertificate(string userid)
        {
            var u = UserById(Convert.ToInt32(userid));
            return u != null && u["certificate"].ToString() != "" && u["applied"].ToString() != "1";
        }

        public DataTable GetNewSubjectAndDirection(string UserName, string Pwd)
        {
            var table = Table("subject", "id2", "name2", "direction");
            if (User(r => r["username"].ToString() == UserName && string.Equals(r["password"].ToString(), Pwd, StringComparison.OrdinalIgnoreCase)) != null)
                foreach (var r in Rows("newsubject", "username", UserName))
                    table.Rows.Add(r["id2"], r["name2"], r["direction"]);
            return table;
        }

        public DataTable PDFlist(int StudentId)
        {
            var table = Table("pdf", "id", "name", "url");
            foreach (DataRow r in Seed("pdf").Rows)
                table.Rows.Add(r["id"], r["name"], baseUrl + "pdf/" + r["file"]);
            return table;
        }

        // 1: 修改成功; 0: 原密码错误; -1: 用户不存在
        public int UpdatePassword(string oldpassword, string newpassword, int userid, string username)
        {
            var u = UserById(userid);
            if (u == null || u["username"].ToString() != username) return -1;
            if (!string.Equals(u["password"].ToString(), oldpassword, StringComparison.OrdinalIgnoreCase)) return 0;
            u["password"] = newpassword.ToLower();
            return 1;
        }

        public string GetAuthCode(string mobile)
        {
            string code = random.Next(100000, 1000000).ToString();
            Log(string.Format("短信 发往{0}: 您的验证码为{1}", mobile, code));
            return code;
        }

        public void UpdateIsSend(int userid, bool issend)
        {
            var u = UserById(userid);
            if (u != null) u["issend"] = issend ? "True" : "False";
        }

        public void UpdateMobile(string stuid, string mobile)
        {
            var u = User(r => r["studentid"].ToString() == stuid);
            if (u != null) u["mobile"] = mobile;
        }

        public void SaveMivinex(string stuid, string name, string personalid)
        {
            mivinex[stuid] = name + "," + personalid;
        }

        // ---------- QuestionWebService ----------

        string PlugFolder { get { return Path.Combine(folder, "PlugIn"); } }

        public string[] GetFileName()
        {
            return Directory.Exists(PlugFolder) ? Directory.GetFiles(PlugFolder, "A*_*.dll").Select(Path.GetFileName).ToArray() : new string[0];
        }

        public string GetPlugInVersion(string plugName)
        {
            var file = GetFileName().FirstOrDefault(f => f.StartsWith(plugName + "_"));
            return file == null ? "" : Path.GetFileNameWithoutExtension(file).Substring(plugName.Length + 1);
        }

        public byte[] DownloadPlugIn(string plug)
        {
            return GetFileName().Contains(plug) ? File.ReadAllBytes(Path.Combine(PlugFolder, plug)) : new byte[0];
        }

        public int[] GetOperateQuestionIdList(int moduleId)
        {
            return Rows("operate", "moduleid", moduleId).Select(r => Convert.ToInt32(r["id"])).ToArray();
        }

        public byte[] DownloadOperateQuestion(int questionId)
        {
            var r = Rows("operate", "id", questionId).FirstOrDefault();
            if (r == null) return new byte[0];
            string title = r["title"].ToString();
            string sQuestion = OperateQuestion.CreateQuestionString(r["plugname"].ToString(), Convert.ToInt32(r["score"]), title,
                r["answer"].ToString(), r["options"].ToString().Split('|'));
            int count = System.Text.RegularExpressions.Regex.Matches(title, "<IMG[^>]+>").Count;
            var images = Enumerable.Range(0, count).Select(i => (Image)Picture(i)).ToArray();
            var question = new OperateQuestion(sQuestion, images) { Id = questionId };
            return question.SaveBytes();
        }

        static Bitmap Picture(int index)
        {
            var bitmap = new Bitmap(160, 100);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.LightSteelBlue);
                g.DrawRectangle(Pens.Black, 10, 10, 139, 79);
            }
            return bitmap;
        }

        public string GetCheckTime() { return Config("checktime"); }

        // ---------- 网页 ----------

        public byte[] Page(string path, string body, out string contentType)
        {
            contentType = "text/html; charset=utf-8";
            var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            if (path.EndsWith("/Return.asp", StringComparison.OrdinalIgnoreCase))
            {
                contentType = "text/xml; charset=utf-8";
                return Encoding.UTF8.GetBytes(Partner(HttpUtility.ParseQueryString(body, Encoding.GetEncoding("GB2312"))["en"]));
            }
            if (path.EndsWith("/getuserinfo.asp", StringComparison.OrdinalIgnoreCase))
            {
                string record = mivinex.Where(m => ("ETL" + User(r => r["studentid"].ToString() == m.Key)?["mobile"]) == form["username"])
                    .Select(m => m.Value).FirstOrDefault() ?? "";
                return Html("课程中心", string.Format("<p>欢迎您,{0}</p><p>来源:{1}</p><p>{2}</p>",
                    HttpUtility.HtmlEncode(form["username"]), HttpUtility.HtmlEncode(form["from"]), HttpUtility.HtmlEncode(record)));
            }
            if (path == "/bbs.html")
                return Html("校内论坛", "<p>校内论坛</p>");
            if (path.StartsWith("/pdf/"))
            {
                var r = Rows("pdf", "file", path.Substring(5)).FirstOrDefault();
                contentType = "application/pdf";
                return r == null ? null : Pdf(r["file"].ToString());
            }
            if (path == "/download/NordeLorSetup.exe")
            {
                contentType = "application/octet-stream";
                return Encoding.UTF8.GetBytes("NordeLor " + Config("version"));
            }
            return null;
        }

        static byte[] Html(string title, string content)
        {
            return Encoding.UTF8.GetBytes("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>" + content + "</body></html>");
        }

        // 合作方接口: en = md5$appid$1$$$$$$$$用户名$密码$姓名$邮箱$$手机$日期; state 1 新注册, 2 已注册, 0 数据无效
        string Partner(string en)
        {
            string state = "0";
            var parts = (en ?? "").Split('$');
            if (parts.Length == 17)
            {
                string check = Md5("APP_KEY_PLACEHOLDER" + parts[10] + parts[11] + parts[16] + "SECRET_PLACEHOLDER");
                if (check == parts[0])
                    state = partnerUsers.Add(parts[10]) ? "1" : "2";
            }
            Log("合作方注册: " + (parts.Length > 10 ? parts[10] : "") + " state=" + state);
            return "<?xml version=\"1.0\" encoding=\"gb2312\"?><result><appid>APP_ID_PLACEHOLDER</appid><username>"
                + System.Security.SecurityElement.Escape(parts.Length > 10 ? parts[10] : "") + "</username><message></message><state>" + state + "</state></result>";
        }

        static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        static byte[] Pdf(string title)
        {
            string text = "BT /F1 18 Tf 40 100 Td (" + title + ") Tj ET";
            var objects = new[] {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 400 200] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var sb = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(sb.Length);
                sb.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = sb.Length;
            sb.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            sb.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
