/*
 * Holds one operation question as a single tagged string and parses its parts on demand with
 * regular expressions: the plugin name, the score, the title encrypted with EncryptDES, the
 * options separated by '|', and the answer after [K]. The constructor and the QuestionString
 * setter both reject strings that fail IsOperateQuestion, and CreateQuestionString builds strings
 * in that same layout. As an IContentHandler<Image> it also serves its Images by index, which
 * matches GetTitleDealImg rewriting each IMG tag in the title to request img.ashx?index=n.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Text.RegularExpressions;
using Belvezo.Utility.Collection;
using Belvezo.Utility.Net.Server;
using Belvezo.Utility.Security.Text;
using Belvezo.Utility.Text;
using PlugIn.ImageListener1;

namespace PlugIn
{
    /// <summary>
    /// 操作题
    /// </summary>
    [Serializable]
    public class OperateQuestion : IContentHandler<Image>
    {
        /// <summary>
        /// 保存操作题格式的字符串
        /// </summary>
        private string _QuestionString;
        private int _Id;
        private Image[] _Images;

        /// <summary>
        /// Leaves the question string null, so it must be set before GetHashCode or any parsing
        /// property is used.
        /// </summary>
        public OperateQuestion()
        { }

        /// <summary>
        /// Passes a null array, so ProcessRequest returns null for every index until Images is set.
        /// </summary>
        public OperateQuestion(string sQuestion) : this(sQuestion, null) { }

        public OperateQuestion(string sQuestion,params Image[] images)
        {
            if (!IsOperateQuestion(sQuestion))
                throw new ArgumentException("参数字符串不是有效的操作题格式");
            _QuestionString = sQuestion;
            Images = images;
        }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// 操作题格式的字符串，是序列化的数据结构
        /// </summary>
        public string QuestionString
        {
            get { return _QuestionString; }
            set
            {
                if (!IsOperateQuestion(value)) throw new ArgumentException("参数字符串不是有效的操作题格式");
                _QuestionString = value;
            }
        }

        public Image[] Images
        {
            get { return _Images; }
            set { _Images = value; }
        }

        public override int GetHashCode()
        {
            // Depends only on the question string, so Id and Images do not affect it.
            return _QuestionString.GetHashCode();
        }

        /// <summary>
        /// 从操作题字符串中解析运行此操作题的插件名称
        /// </summary>
        public string PlugName
        {
            get
            {
                Regex re = new Regex("<<P[^>]+P>>");
                return re.Match(_QuestionString).Value.TrimStart("<<P").TrimEnd("P>>");
            }
        }

        /// <summary>
        /// 从操作题字符串中解析您操作题所占的分数
        /// </summary>
        public int TypeScore
        {
            get
            {
                // Accepts only a positive number with no leading zero; for example, <<S15S>> gives
                // 15.
                Regex re = new Regex("<<S[1-9][0-9]*S>>");
                return Convert.ToInt32(re.Match(_QuestionString).Value.TrimStart("<<S").TrimEnd("S>>"));
            }
        }

        /// <summary>
        /// 从操作题字符串中解析出操作题的题干
        /// </summary>
        public string Title
        {
            get
            {
                Regex re = new Regex("<<T[^>]+T>>");
                string title=re.Match(_QuestionString).Value.TrimStart("<<T").TrimEnd("T>>");
                // CreateQuestionString stores the title encrypted, so it is decrypted on every
                // read.
                return title.DecryptDES();
            }
        }
        /// <summary>
        /// 处理图片URL问题
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetTitleDealImg(string url)
        {
            string titleDealTmg = this.Title;
            // Each IMG tag in the decrypted title gets its src rewritten in match order, with the
            // index counting from 0.
            string[] matches = titleDealTmg.Matchs("<IMG[^>]+>");
            int index = 0;
            matches.ForEach(p =>
            {
                string replaceStr = string.Format("src=\"{0}img.ashx?index={1}\"", url, index++);
                Regex re = new Regex("src=\"[^\"]+\"");
                string repstr = re.Replace(p, replaceStr);
                titleDealTmg = titleDealTmg.Replace(p, repstr);
            });
            return titleDealTmg;
        }
        /// <summary>
        /// 从操作题字符串中解析出操作题的答案
        /// </summary>
        public string Answer
        {
            get
            {
                // Takes the text after [K] up to the first '>', which is the end of the string for
                // any string that passes IsOperateQuestion.
                Regex re = new Regex(@"\[K\][^>]+");
                return re.Match(_QuestionString).Value.TrimStart("[K]");
            }
        }

        /// <summary>
        /// 从操作题字符串中解析出选项列表
        /// </summary>
        public string[] Options
        {
            get
            {
                // IsOperateQuestion allows an empty options section, but this pattern needs at
                // least one character, so an empty section finds no match.
                Regex re = new Regex("<<O[^>]+O>>");
                string op = re.Match(_QuestionString).Value.TrimStart("<<O").TrimEnd("O>>");
                // For example, A|B|C gives three options.
                return op.Split('|');
            }
        }

        /// <summary>
        /// 判断字符串是否是操作题格式
        /// </summary>
        /// <param name="questionString"></param>
        /// <returns></returns>
        public static bool IsOperateQuestion(string questionString)
        {
            // The sections must appear in the order P, S, T, O, K with nothing before or after
            // them, and none may contain '>'; only the options section may be empty, and the score
            // must start with a digit from 1 to 9.
            string pattern = @"^\[Q\]<<P[^>]+P>><<S[1-9][0-9]*S>><<T[^>]+T>><<O[^>]*O>>\[K\][^>]+$";
            Regex re = new Regex(pattern);
            return re.IsMatch(questionString);
        }

        public static string CreateQuestionString(string plugName, int score,string title, string answer, params string[] options)
        {
            System.Text.StringBuilder sOptions = new System.Text.StringBuilder();
            // Each option gets a trailing '|', and the last one is trimmed below, so A and B give
            // A|B; with no options the section is empty.
            if (options != null)
                options.ForEach(p => sOptions.Append(p + "|"));

            // A score below 1, or any part containing '>', produces a string that
            // IsOperateQuestion and the constructor reject.
            return string.Format("[Q]<<P{0}P>><<S{1}S>><<T{2}T>><<O{3}O>>[K]{4}",
                plugName, score, title.EncryptDES(), sOptions.ToString().TrimEnd('|'), answer);
        }

        #region IContentHandler<Image> 成员
        
        /// <summary>
        /// 处理浏览器端请求，并以图像类型返回结果
        /// </summary>
        /// <param name="queryString">包含HTTP查询信息</param>
        /// <returns>返回对应的图像类型结果</returns>
        public Image ProcessRequest(NameValueCollection queryString)
        {
            Image image = null;
            if (Images != null && Images.Length != 0)
            {
                int index;
                // The index must parse and lie between 0 and Length-1; for example, index=1 with
                // two images returns the second image. A missing, non-numeric or out-of-range
                // index returns null, which ImageListener answers with 404.
                if (int.TryParse(queryString["index"], out index)
                    && index >= 0 && Images.Length > index)
                    image = Images[index];
            }
            return image;
        }

        #endregion
    }
}
