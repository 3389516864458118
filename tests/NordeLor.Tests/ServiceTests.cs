using System;
using System.Collections.Generic;
using System.IO;
using Model;
using Service;
using Xunit;

namespace NordeLor.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void Check_accepts_the_question_format_and_parses_it()
        {
            Assert.True(Check.IsValidString("[Q]题干[A]甲[B]乙[C]丙[K]AC"));
            Question q = Check.GetQuestionByString("[Q]题干[A]甲[B]乙[C]丙[K]AC");
            Assert.Equal("题干", q.Name);
            Assert.Equal("AC", q.Answer);
            Assert.Equal(new object[] { "[A]甲", "[B]乙", "[C]丙" }, q.Options.ToArray());
        }

        [Theory]
        [InlineData("题干[A]甲[B]乙[K]A")]
        [InlineData("[Q]题干[A]甲[B]乙")]
        [InlineData("[Q]题干[K]A")]
        [InlineData("[Q]题干[A]甲[C]乙[K]A")]
        [InlineData("[Q]题干[A]甲[B]乙[K]AA")]
        [InlineData("[Q]题干[A]甲[B]乙[K]C")]
        [InlineData("[Q]题干[A] [B]乙[K]A")]
        [InlineData("[Q]题干[A]甲[B]乙[K]")]
        public void Check_refuses_a_question_that_breaks_the_format(string question)
        {
            Assert.False(Check.IsValidString(question));
        }

        [Fact]
        public void Check_lists_the_lines_that_are_not_questions()
        {
            string message;
            var list = Check.GetQuestionListByStringList(new[] { "[Q]一[A]甲[B]乙[K]A", " ", "坏题", "[Q]二[A]甲[B]乙[K]B" }, out message);
            Assert.Equal(2, list.Count);
            Assert.EndsWith("3", message);
        }

        [Fact]
        public void QuestionBLL_hash_follows_ids_and_contexts()
        {
            var a = new List<Question> { new Question { QusetionId = 1, Context = "[Q]一[A]甲[B]乙[K]A" } };
            var b = new List<Question> { new Question { QusetionId = 2, Context = "[Q]一[A]甲[B]乙[K]A" } };
            Assert.Equal(0, QuestionBLL.GetQuestionListHashCode(null));
            Assert.Equal(QuestionBLL.GetQuestionListHashCode(a), Factory.Factory.GetQuestionListHashCode(a));
            Assert.NotEqual(QuestionBLL.GetQuestionListHashCode(a), QuestionBLL.GetQuestionListHashCode(b));
        }

        [Fact]
        public void FileSecurity_encrypts_and_decrypts_and_refuses_a_plain_file()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            File.WriteAllText(path, "模块题目");
            Assert.True(FileSecurity.EnFile(new FileInfo(path)));
            Assert.True(FileSecurity.DeFile(new FileInfo(path)));
            Assert.Equal("模块题目", File.ReadAllText(path));
            Assert.False(FileSecurity.DeFile(new FileInfo(path)));
            Assert.Equal("模块题目", File.ReadAllText(path));
            Assert.Throws<FileNotFoundException>(() => FileSecurity.DeFile(new FileInfo(path + ".missing")));
            for (int i = 0; i < 4; i++)
            {
                string key = FileSecurity.CreatKey();
                Assert.Equal(8, key.Length);
                Assert.DoesNotContain("?", key);
            }
        }
    }
}
