/*
 * Checks that the site turns a failure into a redirect to an error page. Each test requests a bad
 * address and reads the redirect's Location, then fetches that page to check its status code and
 * message. Both tests share the running site through the Site collection fixture.
 */
using System.Net;
using Xunit;

namespace LorroNix.Tests
{
    [Collection("Site")]
    public class ErrorTests
    {
        private readonly SiteFixture site;

        public ErrorTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void UnknownUrl_EndsOnTheNotFoundPage()
        {
            var browser = new Browser(site);

            var errorPage = Browser.Location(browser.Get("/NoSuchPage"));
            var response = browser.Get(errorPage);

            Assert.StartsWith("/Error/NotFound", errorPage);
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.Contains("Không tìm thấy trang", Browser.Html(response));
        }

        [Fact]
        public void FailingAction_EndsOnTheInternalErrorPage()
        {
            var browser = site.SignedIn(site.AddUser());

            // The non-numeric id is what makes the action fail. Signing in first gets past the
            // login redirect that an anonymous visitor would get for this page instead.
            var errorPage = Browser.Location(browser.Get("/Class/Index/not-a-number"));
            var response = browser.Get(errorPage);

            Assert.StartsWith("/Error/InternalError", errorPage);
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("Lỗi hệ thống", Browser.Html(response));
        }
    }
}
