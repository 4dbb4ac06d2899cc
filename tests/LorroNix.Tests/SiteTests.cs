using System.Linq;
using LorroNix.Models;
using Xunit;

namespace LorroNix.Tests
{
    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture site;

        public SiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void LoginPage_RendersItsCompiledViewInsideTheMobileLayout()
        {
            var html = new Browser(site).Text("/Account/Login");

            Assert.Contains("<title>Đăng nhập - Torvilix's Open Day</title>", html);
            Assert.Contains("Chào mừng bạn!", html);
        }

        [Fact]
        public void User_InsertedThroughTheDataContext_IsNumberedFoundUpdatedAndDeleted()
        {
            using (var data = site.Data())
            {
                int lastNo = data.USERs.Select(u => (int?)u.NO).Max() ?? 0;
                var user = new USER { ID = "DATA0001", FULLNAME = "Data Test", IsEmailSent = false };
                data.USERs.InsertOnSubmit(user);
                data.SubmitChanges();
                Assert.Equal(lastNo + 1, user.NO);
            }
            using (var data = site.Data())
            {
                var user = data.USERs.Single(u => u.ID.Trim() == "DATA0001");
                user.PHONE = "0900000001";
                data.SubmitChanges();
            }
            using (var data = site.Data())
            {
                var user = data.USERs.Single(u => u.ID.Trim() == "DATA0001");
                Assert.Equal("0900000001", user.PHONE);
                data.USERs.DeleteOnSubmit(user);
                data.SubmitChanges();
            }
            using (var data = site.Data())
            {
                Assert.False(data.USERs.Any(u => u.ID.Trim() == "DATA0001"));
            }
        }
    }
}
