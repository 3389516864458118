/*
 * Combines each question's id and context hashes into one number for a whole question list, which
 * stays the same however the list is ordered.
 */
using System.Collections.Generic;

using Model ;

namespace Service 
{
    public class QuestionBLL
    {
        #region 方法

        //计算一个Question List的Hashcode
        public static int GetQuestionListHashCode(List<Question> list)
        {
            int hash = 0;

            // A null list yields 0, the same value as an empty list.
            if (list == null)
            {
                return hash;
            }

            foreach (Question q in list)
            {
                hash += q.QusetionId.GetHashCode() ^ q.Context.GetHashCode();
            }

            return hash;
        }
        #endregion
    }
}
