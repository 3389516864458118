using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Model;
using Xunit;

namespace NordeLor.Tests
{
    public class NordeLorTests
    {
        [Fact]
        public void DES_decodes_with_the_right_key_and_gives_empty_with_a_wrong_one()
        {
            string encoded = DES.Encode("1001:true;o_5001:true,true,true,true,true", "KEY_PLACEHOLDER_");
            Assert.Equal("1001:true;o_5001:true,true,true,true,true", DES.Decode(encoded, "KEY_PLACE"));
            Assert.Equal("", DES.Decode(encoded, "OTHERKEY"));
            Assert.Equal("", DES.Decode("not base64", "KEY_PLACEHOLDER_"));
        }

        [Fact]
        public void Exam_Tool_CryptoHelper_round_trips_and_a_wrong_key_fails()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Exam.Tool.CryptoHelper.Encrypt(new List<int> { 1, 2 }, "abcdefghijklmnop", path);
            Assert.Equal(new[] { 1, 2 }, (List<int>)Exam.Tool.CryptoHelper.Decrypt("abcdefghijklmnop", path));
            Assert.ThrowsAny<Exception>(() => Exam.Tool.CryptoHelper.Decrypt("ponmlkjihgfedcba", path));
        }

        [Fact]
        public void Expand_writes_and_reads_answers_whose_values_hold_commas()
        {
            var answers = new Dictionary<string, string> { { "1001", "true" }, { "1002", "false,false" }, { "o_5001", "true,true,false,false,false" } };
            string text = Expand.ToListString(answers);
            Assert.Equal(answers, Expand.LoadAnswer(text));
            Assert.Equal(answers, Expand.GetQuestionDictionary(text));
            Assert.Equal(answers, Expand.GetQuestionDictionary(DES.Encode(text, Statics.Key)));
            Assert.Empty(Expand.GetQuestionDictionary(""));
            Assert.Empty(Expand.LoadAnswer(null));
        }

        [Fact]
        public void Expand_reads_the_practice_progress_format()
        {
            string answer = "", code = "";
            var done = Expand.GetQuestionDictionary("4|50|2001:true;o_5002:true", ref answer, ref code);
            Assert.Equal("4", answer);
            Assert.Equal("50", code);
            Assert.Equal(new[] { "2001", "o_5002" }, done.Keys);
            Assert.Empty(Expand.GetQuestionDictionary("", ref answer, ref code));
            Assert.Equal("0", code);
        }

        [Fact]
        public void Expand_loads_and_deletes_the_old_answer_file()
        {
            string folder = System.Windows.Forms.Application.StartupPath + "/student9/StudentAnswer/";
            Directory.CreateDirectory(folder);
            BinarySerializer.BinarySave("1001:true", folder + "student9_101.oly");
            Assert.Equal("1001:true", Expand.LoadQuestion("student9", "101"));
            Expand.DeleteAnswerFile("student9", "101");
            Assert.False(File.Exists(folder + "student9_101.oly"));
            Assert.Equal("", Expand.LoadQuestion("student9", "101"));
        }

        [Fact]
        public void QuestionFacade_drops_repeated_questions_in_a_stable_order()
        {
            var questions = new List<Question>
            {
                new Question { QusetionId = 3, Name = "丙" }, new Question { QusetionId = 1, Name = "甲" },
                new Question { QusetionId = 3, Name = "丙2" }, new Question { QusetionId = 2, Name = "乙" }
            };
            Assert.Equal(new[] { "甲", "乙", "丙" }, QuestionFacade.SortQuestions(questions).Select(q => q.Name));
            Assert.Null(QuestionFacade.SortQuestions(null));
        }
    }
}
