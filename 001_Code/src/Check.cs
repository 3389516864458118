/*
 * Checks and parses questions written as one line of tagged text, such as "[Q]Pick
 * one[A]x[B]y[K]A". GetQuestionListByStringList runs IsValidString on each line and hands only
 * lines that pass to GetQuestionByString, recording the 1-based numbers of rejected lines in the
 * out message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class Check
{
    public static IList<Model.Question> GetQuestionListByStringList(string[] sQuestionList, out string message)
    {
        IList<Model.Question> list = new List<Model.Question>();
        string s = "";
        for (int i = 0; i < sQuestionList.Length; i++)
        {
            if (sQuestionList[i].Trim() == "") continue;
            if (IsValidString(sQuestionList[i]) == false)
            {
                // Blank lines are skipped without being reported, while a rejected third line adds
                // "3,".
                s += (i + 1).ToString() + ",";
                continue;
            }
            list.Add(GetQuestionByString(sQuestionList[i]));
        }
        // The message is built even when no line was rejected, in which case its number list is
        // empty.
        message = string.Format("以下行数的题目格式不正确：\n{0}", s.TrimEnd(','));
        return list;
    }

    public static Model.Question GetQuestionByString(string sQuestion)
    {
        Model.Question question = new Model.Question();

        question.Context = sQuestion;

        Regex reg = new Regex(@"\[Q\][^[]+");
        // Substring(3) drops the three-character tag and throws when there is no [Q] match, so
        // input must pass IsValidString first; Name keeps its spaces, unlike Answer.
        question.Name = reg.Match(sQuestion).Value.Substring(3);

        reg = new Regex(@"\[K\][^[]+");
        question.Answer = reg.Match(sQuestion).Value.Substring(3).Trim();

        reg = new Regex(@"\[[A-F]\][^[]+");
        question.Options = new ArrayList();
        foreach (Match c in reg.Matches(sQuestion))
        {
            // Each option keeps its tag, e.g. "[A]x".
            question.Options.Add(c.Value);
        }
        return question;
    }

    public static bool IsValidString(string sQuestion)
    {
        bool b = sQuestion.StartsWith("[Q]");
        b &= sQuestion.Contains("[K]");
        b &= !sQuestion.Contains("][");

        if (!b) return false;
        Regex reg = new Regex(@"\[[A-Z]\][^[]+");
        MatchCollection m = reg.Matches(sQuestion);
        // Split counts each bracket, so every '[' and ']' must belong to a one-letter tag followed
        // by text.
        b &= (sQuestion.Split('[').Length - 1 == m.Count);
        b &= (sQuestion.Split(']').Length - 1 == m.Count);

        foreach (Match c in m)
        {
            b &= Regex.Replace(c.Value, @"\[[A-Z]\]", "").Trim() != "";
            if (!b) return false;
        }

        reg = new Regex(@"\[[A-F]\][^[]+");
        m = reg.Matches(sQuestion);
        if (!b) return false;

        List<char> c1 = new List<char>();
        b &= (m.Count > 1);
        for (int i = 0; i < m.Count; i++)
        {
            c1.Add(m[i].Value[1]);
            // Option i must contain the letter 'A'+i, so the second option must contain 'B'; at
            // least two options are required.
            b &= (m[i].Value.Contains((Convert.ToChar(65 + i)).ToString()));
            if (!b) break;
        }

        if (!b) return false;
        reg = new Regex(@"\][^]]+$");
        // The text after the last ']' is read as the answer, e.g. "AB" from a trailing "[K]AB";
        // its letters must be distinct and each must be an option's tag letter.
        char[] c2 = reg.Match(sQuestion).Value.TrimStart(']').Trim().ToCharArray();
        if (c2.Length > 0)
        {
            for (int i = 0; i < c2.Length; i++)
            {
                for (int j = i + 1; j < c2.Length; j++)
                {
                    if (c2[i] == c2[j])
                    {
                        b = false;
                    }
                }
            }

            for (int i = 0; i < c2.Length; i++)
            {
                if (!c1.Contains(c2[i]))
                {
                    b = false;
                }
            }
        }
        else
        {
            b = false;
        }
        return b;
    }
}
