/*
 * Tests what a visitor sees and does: the schedule, the menu, the per-type session lists,
 * registration, and booking and cancelling. AddClass places sessions at chosen minutes from now,
 * so each booking rule falls on the intended side of its time limit. Book posts the booking form
 * from the history page. AssertRefused expects a redirect back to the session type's list with the
 * given message, and Booked looks for the booking row in the database.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using LorroNix.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LorroNix.Tests
{
    [Collection("Site")]
    public class VisitorTests
    {
        private readonly SiteFixture site;

        public VisitorTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void Schedule_ShowsTheSessionsWithTheVisitorsBookingsAndCounts()
        {
            var user = site.AddUser(student: "Phụ huynh");
            var session = site.AddClass(2, 120);
            var browser = site.SignedIn(user);
            Book(browser, session);

            var html = browser.Text("/Home/Index");

            Assert.Contains("dành cho: <span class=\"font-bold uppercase ml-1\">Phụ huynh", html);
            // The page embeds sessions and per-session counts as JavaScript assignments. Each
            // regex pulls one JSON literal out of its line so it can be parsed.
            var shown = JArray.Parse(Regex.Match(html, @"var allClassData = (.*);").Groups[1].Value)
                              .Single(c => (int)c["ClassId"] == session.ClassId);
            Assert.True((bool)shown["Registered"]);
            Assert.Equal(1, (int)JObject.Parse(Regex.Match(html, @"var countData = (.*);").Groups[1].Value)[session.ClassId.ToString()]);
            // The single booking of this type 2 session makes the count variable 1.
            Assert.Contains("var registeredType23Count = 1;", html);
        }

        [Fact]
        public void Menu_OpensTheSessionsOfEachType()
        {
            var html = new Browser(site).Text("/Home/Menu");

            Assert.Contains("href=\"/Class/Index/2\"", html);
            Assert.Contains("Học trải nghiệm", html);
        }

        [Fact]
        public void SessionsOfAType_ListOpenSessionsWithFreeSeats_AndMarkTheBookedOnes()
        {
            var user = site.AddUser();
            // The four type 3 sessions cover the cases. One is booked by this user and one opens
            // in 20 minutes. One starts in 10 minutes, which is inside the booking cut-off, and
            // another user takes the only seat of the last.
            var booked = site.AddClass(3, 200);
            var bookable = site.AddClass(3, 20);
            var bookingsClosed = site.AddClass(3, 10);
            var full = site.AddClass(3, 300, capacity: 1);
            Book(site.SignedIn(site.AddUser()), full);
            var browser = site.SignedIn(user);
            Book(browser, booked);

            // Splitting on the card heading gives one piece per card, each starting with the
            // session name, so each check sees one card's markup only.
            var cards = browser.Text("/Class/Index/3").Split(new[] { "<h3 class=\"font-bold text-primary\">" }, StringSplitOptions.None);

            Assert.Contains(cards, card => card.StartsWith(bookable.ClassName) && card.Contains("value=\"" + bookable.ClassId + "\""));
            // The booked card shows its booked label and has no classId field, so it cannot be
            // booked again from the list.
            Assert.Contains(cards, card => card.StartsWith(booked.ClassName) && card.Contains("Đã đăng ký") && !card.Contains("name=\"classId\""));
            Assert.DoesNotContain(cards, card => card.StartsWith(bookingsClosed.ClassName) || card.StartsWith(full.ClassName));
        }

        [Fact]
        public void SessionsOfAnUnknownType_GoBackToTheMenuWithItsToast()
        {
            var browser = site.SignedIn(site.AddUser());

            Assert.Equal("/Home/Menu", Browser.Location(browser.Get("/Class/Index/999")));
            Assert.Contains("Loại lớp học không hợp lệ.", browser.Text("/Home/Menu"));
        }

        [Fact]
        public void Register_SavesTheAttendeeAndSignsThemIn()
        {
            var browser = new Browser(site);
            Assert.Contains("<option value=\"Tỉnh Nghệ An\">", browser.Text("/Home/Register"));

            var response = browser.Submit("/Home/Register", "/Home/Register",
                "STUDENT", "Học sinh", "FULLNAME", "Phạm Đăng Ký", "DOB", "2008-03-05", "EMAIL", "dang.ky@test.vn",
                "PHONE", "0987654321", "PH_PHONE", "", "CITY", "Tỉnh Nghệ An", "SCHOOL", "THPT Vinh");

            USER saved;
            using (var data = site.Data())
            {
                saved = data.USERs.Single(u => u.EMAIL == "dang.ky@test.vn");
            }
            // The new row gets an 8-character id, and the redirect is the sign-in link for that
            // id.
            Assert.Equal(8, saved.ID.Trim().Length);
            Assert.Equal(new DateTime(2008, 3, 5), saved.DOB);
            Assert.Equal("Tỉnh Nghệ An", saved.CITY);
            Assert.Equal("/Account/SignIn/" + saved.ID.Trim(), Browser.Location(response));
        }

        [Fact]
        public void Register_WithAMissingField_ShowsTheFormAgainWithItsMessage()
        {
            var browser = new Browser(site);

            var response = browser.Submit("/Home/Register", "/Home/Register",
                "STUDENT", "Học sinh", "FULLNAME", "", "EMAIL", "thieu.ten@test.vn", "PHONE", "0987654321",
                "CITY", "Tỉnh Nghệ An", "SCHOOL", "THPT Vinh");

            Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
            var html = Browser.Html(response);
            Assert.Contains("Vui lòng nhập họ tên.", html);
            // The chosen city stays selected when the form is shown again.
            Assert.Contains("<option selected=\"selected\" value=\"Tỉnh Nghệ An\">", html);
            using (var data = site.Data())
            {
                Assert.False(data.USERs.Any(u => u.EMAIL == "thieu.ten@test.vn"));
            }
        }

        [Fact]
        public void Survey_Renders()
        {
            Assert.Contains("Khảo sát ý kiến", new Browser(site).Text("/Home/Survey"));
        }

        [Fact]
        public void Booking_IsSavedAndShownInMySchedule_AndCanBeCancelled()
        {
            var user = site.AddUser();
            var session = site.AddClass(2, 180);
            var browser = site.SignedIn(user);

            Assert.Equal("/Registration/History", Browser.Location(Book(browser, session)));
            Assert.True(Booked(user, session));
            Assert.Contains(session.ClassName, browser.Text("/Registration/History"));

            // Cancel is posted from the history page like a booking, and it returns there.
            var cancelled = browser.Submit("/Registration/History", "/Registration/Cancel", "classId", session.ClassId.ToString());

            Assert.Equal("/Registration/History", Browser.Location(cancelled));
            Assert.False(Booked(user, session));
        }

        [Theory]
        [InlineData(10)]   // bookings close 15 minutes before the start
        [InlineData(-90)]  // the session has ended
        public void Booking_ALateSession_IsRefused(double startsInMinutes)
        {
            var user = site.AddUser();
            var session = site.AddClass(2, startsInMinutes);
            var browser = site.SignedIn(user);

            // Both cases share one message and must leave no booking row.
            AssertRefused(browser, session, "Đã quá thời gian đăng ký hoặc lớp học đã kết thúc.");
            Assert.False(Booked(user, session));
        }

        [Fact]
        public void Booking_TheSameSessionTwice_IsRefused()
        {
            var session = site.AddClass(2, 400);
            var browser = site.SignedIn(site.AddUser());
            Book(browser, session);

            AssertRefused(browser, session, "Bạn đã đăng ký lớp học này rồi.");
        }

        [Fact]
        public void Booking_AFullSession_IsRefused()
        {
            var user = site.AddUser();
            var session = site.AddClass(2, 400, capacity: 1);
            // Another user takes the only seat first, so this user's booking is refused.
            Book(site.SignedIn(site.AddUser()), session);

            AssertRefused(site.SignedIn(user), session, "Lớp học đã hết chỗ.");
            Assert.False(Booked(user, session));
        }

        [Fact]
        public void Booking_ASessionOverlappingAnOwnBooking_IsRefused()
        {
            var user = site.AddUser();
            // The type 4 session runs from 500 to 560 minutes ahead and the type 2 session from
            // 530 to 590. They overlap by 30 minutes even though their types differ.
            var first = site.AddClass(4, 500);
            var overlapping = site.AddClass(2, 530);
            var browser = site.SignedIn(user);
            Book(browser, first);

            AssertRefused(browser, overlapping, "Lịch bị trùng với lớp '" + first.ClassName + "'");
            Assert.False(Booked(user, overlapping));
        }

        [Fact]
        public void Booking_AnUnknownSession_GoesBackToTheMenu()
        {
            var browser = site.SignedIn(site.AddUser());

            // An id that matches no session ends on the menu, where the message shows on the next
            // request.
            var response = browser.Submit("/Registration/History", "/Registration/Register", "classId", "999999");

            Assert.Equal("/Home/Menu", Browser.Location(response));
            Assert.Contains("Lớp học không tồn tại hoặc đã bị hủy.", browser.Text("/Home/Menu"));
        }

        [Fact]
        public void Cancelling_WithinThirtyMinutesOfTheStart_IsRefused()
        {
            var user = site.AddUser();
            // A session 20 minutes ahead is past the 15-minute booking cut-off but within 30
            // minutes of its start. The cancel is refused and the booking stays.
            var session = site.AddClass(2, 20);
            var browser = site.SignedIn(user);
            Book(browser, session);

            browser.Submit("/Registration/History", "/Registration/Cancel", "classId", session.ClassId.ToString());

            Assert.True(Booked(user, session));
            Assert.Contains("vì lớp sắp bắt đầu hoặc đang diễn ra", browser.Text("/Registration/History"));
        }

        private static System.Net.Http.HttpResponseMessage Book(Browser browser, CLASS session) =>
            browser.Submit("/Registration/History", "/Registration/Register", "classId", session.ClassId.ToString());

        private static void AssertRefused(Browser browser, CLASS session, string toast)
        {
            var response = Book(browser, session);

            // A refusal redirects to the list for the session's type, and the message is read by
            // following that redirect.
            Assert.Equal("/Class/Index/" + session.ClassTypeId, Browser.Location(response));
            Assert.Contains(toast, browser.Text(Browser.Location(response)));
        }

        private bool Booked(USER user, CLASS session)
        {
            // A new data context sees whatever the site has written by now.
            using (var data = site.Data())
            {
                return data.REGISTs.Any(r => r.USER_ID == user.ID && r.CLASS_ID == session.ClassId);
            }
        }
    }
}
