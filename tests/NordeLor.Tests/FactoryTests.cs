using System.Linq;
using Xunit;

namespace NordeLor.Tests
{
    [Collection("server")]
    public class FactoryTests
    {
        const string Pwd = "E10ADC3949BA59ABBE56E057F20F883E";

        [Fact]
        public void Login_returns_the_22_fields_of_a_student()
        {
            var list = Factory.Factory.Login("student1", Pwd, 1);
            Assert.Equal(22, list.Count);
            Assert.Equal("student1", list[1]);
            Assert.Equal("1", list[18]);
        }
    }
}
