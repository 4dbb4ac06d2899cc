/*
 * Drives the site's sign-in paths as a visitor would: the per-user sign-in link, the layout's
 * log-off form, Google external login and the profile-completion step. Each test makes its own
 * users through the shared fixture and uses a new Browser for each visitor. It checks both the
 * redirect Location and the rows the site wrote to the database. GoogleSignIn replays the
 * challenge and the callback, so the Google tests need no outside service.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using Xunit;

namespace LorroNix.Tests
{
    [Collection("Site")]
    public class SignInTests
    {
        private readonly SiteFixture site;

        public SignInTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void SignInLink_SignsTheVisitorIn_ForTheAuthorizePages()
        {
            var user = site.AddUser(name: "Trần Link");
            var browser = new Browser(site);

            // The link redirects to the root, and the following requests show the session it set:
            // the authorized history page greets the user, and the login page passes a signed-in
            // visitor on to the menu.
            Assert.Equal("/", Browser.Location(browser.Get("/Account/SignIn/" + user.ID)));
            Assert.Contains("Xin chào, Trần Link", browser.Text("/Registration/History"));
            Assert.Equal("/Home/Menu", Browser.Location(browser.Get("/Account/Login")));
        }

        [Fact]
        public void LogOff_PostedByTheLayoutForm_EndsTheSignIn()
        {
            var browser = site.SignedIn(site.AddUser());
            // The layout's form posts to the site root's address, also from a page three segments deep.
            Assert.Contains("<form action=\"/Account/LogOff\" id=\"logoffForm\"", browser.Text("/Class/Index/2"));

            var response = browser.Submit("/Registration/History", "/Account/LogOff");

            Assert.Equal("/Account/Login", Browser.Location(response));
            // After logging off, the authorized page once more redirects to login with a
            // ReturnUrl, so the sign-in no longer counts.
            Assert.StartsWith("/Account/Login?ReturnUrl=", Browser.Location(browser.Get("/Registration/History")));
        }

        [Fact]
        public void Google_KnownEmail_LinksTheAccountAndSignsIn()
        {
            var user = site.AddUser(name: "Lê Google", email: "le.google@test.vn");
            var browser = new Browser(site);

            var callback = GoogleSignIn(browser, "le.google@test.vn", "Le Google", "https://pictures.test/le.png");

            Assert.Equal("/Home/Menu", Browser.Location(callback));
            Assert.Equal(HttpStatusCode.OK, browser.Get("/Registration/History").StatusCode);
            // The known email is matched to the existing row, which now holds a Google id and the
            // returned picture address.
            using (var data = site.Data())
            {
                var saved = data.USERs.Single(u => u.ID == user.ID);
                Assert.False(string.IsNullOrEmpty(saved.GoogleId));
                Assert.Equal("https://pictures.test/le.png", saved.PictureUrl);
            }
        }

        [Fact]
        public void Google_NewEmail_AddsTheAttendeeAndAsksForTheProfile()
        {
            var browser = new Browser(site);

            var callback = GoogleSignIn(browser, "moi.google@test.vn", "Mới Google", "");

            // An unknown email makes a new row from the name Google returns, and the visitor must
            // complete the profile before going on.
            Assert.StartsWith("/User/UpdateProfile?returnUrl=", Browser.Location(callback));
            using (var data = site.Data())
            {
                var added = data.USERs.Single(u => u.EMAIL == "moi.google@test.vn");
                Assert.Equal("Mới Google", added.FULLNAME);
                Assert.False(string.IsNullOrEmpty(added.GoogleId));
            }
        }

        [Fact]
        public void IncompleteProfile_IsSentToUpdateProfile_WhichSavesAndReturns()
        {
            var user = site.AddUser(name: "Thiếu Số", phone: null);
            var browser = new Browser(site);

            var profilePage = Browser.Location(browser.Get("/Account/SignIn/" + user.ID));
            // A null phone makes the profile incomplete, so the link goes to UpdateProfile with
            // the root, encoded as %2F, as its return address. Posting the form saves both fields
            // and then follows that address back to /.
            Assert.Equal("/User/UpdateProfile?returnUrl=%2F", profilePage);

            var saved = browser.Submit(profilePage, profilePage, "FULLNAME", "Đủ Số", "PHONE", "0912345678");

            Assert.Equal("/", Browser.Location(saved));
            using (var data = site.Data())
            {
                var updated = data.USERs.Single(u => u.ID == user.ID);
                Assert.Equal("Đủ Số", updated.FULLNAME);
                Assert.Equal("0912345678", updated.PHONE);
            }
        }

        [Theory]
        [InlineData("/Account/SignIn/NOSUCHID", "Không tìm thấy thông tin người dùng trong hệ thống.")]
        [InlineData("/Account/SignIn", "Link đăng nhập không hợp lệ (Thiếu ID).")]
        public void SignInLink_WithoutAKnownId_EndsOnLoginWithItsToast(string link, string toast)
        {
            var browser = new Browser(site);

            // Both a link with an unknown id and a link with no id at all end on login, where the
            // message shows on the next request.
            Assert.Equal("/Account/Login", Browser.Location(browser.Get(link)));
            Assert.Contains(toast, browser.Text("/Account/Login"));
        }

        [Fact]
        public void AnonymousVisitor_OfAnAuthorizePage_IsSentToLoginWithTheReturnUrl()
        {
            var response = new Browser(site).Get("/Class/Index/2");

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // HttpUtility.UrlEncode encodes with lowercase hex, so the expected Location ends in
            // %2fClass%2fIndex%2f2.
            Assert.Equal("/Account/Login?ReturnUrl=" + HttpUtility.UrlEncode("/Class/Index/2"), Browser.Location(response));
        }

        // The visitor's path through Google: the challenge, the stand-in's page, and back to the site.
        private static HttpResponseMessage GoogleSignIn(Browser browser, string email, string name, string picture)
        {
            // The Register page's form posts the provider to ExternalLogin, whose redirect is the
            // challenge. That address is resolved against an arbitrary base so that a relative
            // Location parses too, and it must be the site's own /signin-google path.
            var challenge = Browser.Location(browser.Submit("/Home/Register", "/Account/ExternalLogin", "provider", "Google"));
            var googlePage = new Uri(new Uri("http://site"), challenge);
            Assert.Equal("/signin-google", googlePage.AbsolutePath);
            var state = HttpUtility.ParseQueryString(googlePage.Query)["state"];

            // The challenge's state is posted back with the profile fields, and the callback's
            // redirect is followed once so the sign-in completes.
            var back = browser.Post("/signin-google", "state", state, "email", email, "name", name, "picture", picture);
            return browser.Get(Browser.Location(back));
        }
    }
}
