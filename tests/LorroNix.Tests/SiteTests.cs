/*
 * Checks that the login page is served with its own content inside the shared layout, reading the
 * title and a greeting from the returned HTML.
 */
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
    }
}
