using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Belvezo.Utility.Serialization.Byte;
using Model;
using PlugIn;
using Xunit;
using F = Factory.Factory;

namespace NordeLor.Tests
{
    /// <summary>
    /// Factory的每个公开方法,经Service的SOAP代理调用平台服务器替身
    /// </summary>
    [Collection("server")]
    public class FactoryTests
    {
        const string Pwd = "E10ADC3949BA59ABBE56E057F20F883E";

        [Fact]
        public void Login_gives_the_22_fields_and_nothing_for_a_wrong_password_or_school()
        {
            var list = F.Login("student1", Pwd, 1);
            Assert.Equal(22, list.Count);
            Assert.Equal(new[] { "1", "student1", "e10adc3949ba59abbe56e057f20f883e", "张三" }, list.Take(4));
            Assert.Equal("1", list[18]);
            Assert.Empty(F.Login("student1", "WRONG", 1));
            Assert.Empty(F.Login("student1", Pwd, 2));
        }

        [Fact]
        public void GetUserInfoByPid_and_UpdateUserInfo()
        {
            User u = F.GetUserInfoByPid("110101198001011234");
            Assert.Equal("王老师", u.Name);
            Assert.Equal("112", u.SubjectID);
            u.Address = "天津市";
            F.UpdateUserInfo(u);
            Assert.Equal("天津市", F.GetUserInfoByPid("110101198001011234").Address);
            Assert.Null(F.GetUserInfoByPid("000"));
        }

        [Fact]
        public void The_licence_calls_always_refuse()
        {
            Assert.False(F.IsUser(1));
            Assert.Equal(0, F.YesNo("ABC-123"));
            Assert.False(F.getifshow("ABC-123"));
            Assert.False(F.UpdateSeries(1, 1, 1));
        }

        [Fact]
        public void Modules_questions_and_counts()
        {
            DataTable exams = F.ExamAll(112);
            Assert.Equal(new[] { "101", "102" }, exams.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("60", exams.Rows[0][2].ToString());
            Assert.Equal(2, F.moduleAll(1).Rows.Count);
            List<Question> questions = F.Download(101);
            Assert.Equal(new[] { 1001, 1002, 1003 }, questions.Select(q => q.QusetionId));
            Assert.Empty(F.Download(999));
            Assert.Equal(4, F.QuestionCount(201));
            Assert.True(F.IsUpdateQuestion(101, F.GetQuestionListHashCode(questions)));
            Assert.False(F.IsUpdateQuestion(101, 12345));
        }

        [Fact]
        public void Answers_saved_are_given_back()
        {
            Assert.Equal("", F.GetUserModuleAnswer("2", "102"));
            Assert.True(F.SaveUserModuleAnswer("2", "102", "encoded"));
            Assert.Equal("encoded", F.GetUserModuleAnswer("2", "102"));
            Assert.False(F.SaveUserModuleAnswer("99", "102", "x"));
            Assert.True(F.updateAnswer("2", new List<string> { "1001:true" }));
        }

        [Fact]
        public void Server_settings_and_addresses()
        {
            Assert.Equal("3.7", F.GetVersion());
            Assert.StartsWith("欢迎", F.GetNoticeMain());
            Assert.EndsWith("NordeLorSetup.exe", F.GetDownURL());
            Assert.StartsWith("http://127.0.0.1:18088/", F.ServerAddr());
            Assert.EndsWith("bbs.html", F.BBSUrl());
            Assert.Equal("7", F.GetCheckTime());
            Assert.Equal("1", F.GetIsPost());
            Assert.Equal("1", F.GetIsPostWeb());
            Assert.EndsWith("通知", F.GetNotice().Rows[0]["Title"].ToString());
            Assert.Equal(2, F.GetPDFList(1).Rows.Count);
        }

        [Fact]
        public void Certificate_apply_and_direction()
        {
            Assert.True(F.IsCertificate("2"));
            DataTable cer = F.UserCer("2");
            Assert.Equal("化工总控工", cer.Rows[0][1]);
            Assert.Equal(9, cer.Columns.Count);
            Assert.False(F.InsertExamInfo(2, 999, "2026-12-10", 112));
            Assert.True(F.InsertExamInfo(2, 106, "2026-12-10", 112));
            Assert.False(F.IsCertificate("2"));
            DataTable dt = F.GetNewSubjectAndDirection("student2", Pwd);
            Assert.Equal("化学检验工", dt.Rows[0]["direction"]);
            Assert.Empty(F.GetNewSubjectAndDirection("student2", "WRONG").Rows.Cast<DataRow>());
            Assert.True(F.UpdateSubject("142", "化学检验工", "2"));
            Assert.False(F.UpdateSubject("999", "无", "2"));
            Assert.Equal("142", F.GetUserInfoByPid("110101200002021234").SubjectID);
            F.UpdateSubject("112", "", "2");
        }

        [Fact]
        public void UpdatePassword_checks_the_old_password_first()
        {
            string newPwd = "E99A18C428CB38D5F260853678922E03";
            Assert.Equal(0, F.UpdatePassword("WRONG", newPwd, 3, "teacher1"));
            Assert.Equal(-1, F.UpdatePassword("C33367701511B4F6020EC61DED352059", newPwd, 3, "student1"));
            Assert.Equal(1, F.UpdatePassword("C33367701511B4F6020EC61DED352059", newPwd, 3, "teacher1"));
            Assert.Equal(1, F.UpdatePassword(newPwd, "C33367701511B4F6020EC61DED352059", 3, "teacher1"));
        }

        [Fact]
        public void Mobile_code_send_flag_and_course_record()
        {
            string code = F.GetAuthCode("13900000002");
            Assert.Matches(@"^\d{6}$", code);
            F.UpdateMobile("S2024002", "13900000002");
            F.UpdateIsSend(2, true);
            F.SaveMivinex("S2024002", "李四", "110101200002021234");
            var list = F.Login("student2", Pwd, 1);
            Assert.Equal("13900000002", list[11]);
            Assert.Equal("True", list[21]);
            F.UpdateMobile("S2024002", "");
            F.UpdateIsSend(2, false);
        }

        [Fact]
        public void Operate_questions_and_plug_ins()
        {
            List<string> files = F.GetFileName();
            Assert.Equal(new[] { "AChoice_1.dll" }, files);
            Assert.Equal("1", F.GetPlugInVersion("AChoice"));
            Assert.Equal("", F.GetPlugInVersion("ANone"));
            Assert.Equal((byte)'M', F.DownloadPlugIn("AChoice_1.dll")[0]);
            Assert.Empty(F.DownloadPlugIn("ANone_1.dll"));

            var service = new Service.getService();
            Assert.Equal(new[] { 5001 }, service.GetOperateQuestionIdList(101));
            var q = ByteSerializer.LoadBytes<OperateQuestion>(service.DownloadOperateQuestion(5001));
            Assert.Equal("MChoice", q.PlugName);
            Assert.Single(q.Images);
            Assert.Equal(0, F.GetQuestionListHashCode((List<OperateQuestion>)null));
        }
    }
}
