using System.Data.SqlClient;
using Xunit;

namespace accounting.Tests
{
    [Collection("db")]
    public class DatabaseJobsTests
    {
        [Fact]
        public void LoginUserChecksPasswordAndStatus()
        {
            Database.Run(Database.Catalog, "insert into users (code, storeCode, username, password, fullName, status) values ('71', '1', 'off', '1', N'غیرفعال', 0)");
            Assert.Equal(".نام کاربری و رمز عبور وارد شده صحیح نمی باشد", userAccount.loginUser("1", "admin", "wrong"));
            Assert.Equal("کاربر مورد نظر مجوز ورود به سیستم را ندارد", userAccount.loginUser("1", "off", "1"));
            Assert.Equal("", userAccount.loginUser("1", "admin", "1234"));
            Assert.Equal("1", userAccount.userId);
            Assert.Equal("مدیر", userAccount.fullName);
        }
    }
}
