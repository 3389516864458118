using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Belvezo.Utility.Collection;
using Belvezo.Utility.Text;
using Model;

namespace NordeLor
{
    /// <summary>
    /// 答题记录的读写:记录格式为"题号:结果;题号:结果",结果中可含逗号
    /// </summary>
    public static class Expand
    {
        public static string ToListString(Dictionary<string, string> dic)
        {
            return dic.ToListString(';', ':');
        }

        public static Dictionary<string, string> LoadAnswer(string str)
        {
            if (string.IsNullOrEmpty(str))
                return new Dictionary<string, string>();
            return str.ToDictionary(';', ':');
        }

        /// <summary>
        /// 解析答题记录,也可解析上传到平台的加密记录
        /// </summary>
        public static Dictionary<string, string> GetQuestionDictionary(string str)
        {
            if (!string.IsNullOrEmpty(str) && !str.Contains(":"))
                str = DES.Decode(str, Statics.Key);
            return LoadAnswer(str);
        }

        /// <summary>
        /// 解析实训练习进度"题目总数|完成百分比|答题记录"
        /// </summary>
        public static Dictionary<string, string> GetQuestionDictionary(string str, ref string answer, ref string code)
        {
            string[] parts = (str ?? "").Split(new[] { '|' }, 3);
            if (parts.Length < 3)
            {
                code = "0";
                return new Dictionary<string, string>();
            }
            answer = parts[0];
            code = parts[1];
            return LoadAnswer(parts[2]);
        }

        private static string AnswerFile(string userid, string moduleId)
        {
            return Application.StartupPath + "\\" + userid + @"\StudentAnswer\" + userid + "_" + moduleId + ".oly";
        }

        public static string LoadQuestion(string userid, string moduleId)
        {
            string path = AnswerFile(userid, moduleId);
            return File.Exists(path) ? BinarySerializer.BinaryLoad(path) as string ?? "" : "";
        }

        public static void DeleteAnswerFile(string userName, string moduleid)
        {
            string path = AnswerFile(userName, moduleid);
            if (File.Exists(path))
                File.Delete(path);
        }
    }
}
