using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Model;
using Xunit;

namespace NordeLor.Tests
{
    public class ModelTests
    {
        static string Temp()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".oly");
        }

        [Fact]
        public void CryptoHelper_decrypts_what_it_encrypted_and_a_wrong_key_fails()
        {
            string path = Temp();
            CryptoHelper.Encrypt(new List<string> { "student1", "E10ADC" }, "0123456789abcdef", path);
            Assert.Equal("E10ADC", ((List<string>)CryptoHelper.Decrypt("0123456789abcdef", path))[1]);
            Assert.ThrowsAny<Exception>(() => CryptoHelper.Decrypt("fedcba9876543210", path));
        }

        [Fact]
        public void BinarySerializer_keeps_user_files_encrypted_with_the_static_key()
        {
            string path = Temp();
            var user = new UserNew { UserInfoNew = new List<string> { "1", "student1" }, SxScore = new Dictionary<string, string> { { "201", "3|33|2001:true" } } };
            BinarySerializer.BinarySave(user, path);
            Assert.Null(BinarySerializer.BinaryLoad_allSchool(path));
            var loaded = BinarySerializer.BinaryLoad<UserNew>(path);
            Assert.Equal("student1", loaded.UserInfoNew[1]);
            Assert.Equal("3|33|2001:true", loaded.SxScore["201"]);
            Assert.Throws<FileNotFoundException>(() => BinarySerializer.BinaryLoad(path + ".missing"));
        }

        [Fact]
        public void BinarySerializer_Update_stores_plain_and_gives_null_for_a_missing_file()
        {
            string path = Temp();
            BinarySerializer_Update.BinarySave(new Dictionary<string, string> { { "AChoice", "1" } }, path);
            Assert.Equal("1", BinarySerializer_Update.BinaryLoad<Dictionary<string, string>>(path)["AChoice"]);
            Assert.Equal("1", BinarySerializer.BinaryLoad_allSchool<Dictionary<string, string>>(path)["AChoice"]);
            Assert.Null(BinarySerializer_Update.BinaryLoad(path + ".missing"));
        }
    }
}
