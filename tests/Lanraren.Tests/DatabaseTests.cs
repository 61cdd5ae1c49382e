using System.Data;
using Xunit;

namespace Lanraren.Tests
{
    [Collection("db")]
    public class DatabaseTests
    {
        [Fact]
        public void BothDatabasesOpen()
        {
            Database.Use();
            string sMsg;
            Assert.Equal(0, CommonUtils.DbCheckOpenMatBlg(out sMsg));
            Assert.Equal(AppSettings.MatConnectionString, AppSettings.ConnectionString);
        }

        [Fact]
        public void WrongPasswordFailsWithItsMessage()
        {
            Database.Use();
            string sGood = AppSettings.BlgConnectionString;
            AppSettings.BlgConnectionString = sGood.Replace("Password=", "Password=x");
            try
            {
                string sMsg = "";
                int iRet = 0;
                Assert.Equal(1, Database.DismissDialogs(() => iRet = CommonUtils.DbCheckOpenMatBlg(out sMsg)));
                Assert.Equal(-2, iRet);
                Assert.Equal("BLG Error open connection.. ?", sMsg);
            }
            finally { AppSettings.BlgConnectionString = sGood; }
        }
    }
}
