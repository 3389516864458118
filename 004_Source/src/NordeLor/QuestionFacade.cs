using System.Collections.Generic;
using System.Linq;
using Model;

namespace NordeLor
{
    public static class QuestionFacade
    {
        /// <summary>
        /// 去除重复的题目,按题号排序
        /// </summary>
        public static IList<Question> SortQuestions(IList<Question> questions)
        {
            if (questions == null)
                return null;
            return questions.GroupBy(q => q.QusetionId).Select(g => g.First()).OrderBy(q => q.QusetionId).ToList();
        }
    }
}
