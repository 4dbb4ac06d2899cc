/*
 * Drives the staff check-in pages of the running site over HTTP and checks both the answers and
 * the database rows behind them. Most tests create their own users and sessions through the
 * fixture, book attendees by inserting REGIST rows directly, and sign a Browser in as staff. They
 * check in through Scan, which posts a user ID and a class ID to /Regist/ProcessCheckIn. Count
 * reads per-session totals out of the rendered pages, and queries after a scan confirm which
 * CHECKIN and REGIST rows it left.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using LorroNix.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LorroNix.Tests
{
    /// <summary>
    /// xUnit runs the tests of the Site collection one after another and hands the SiteFixture to
    /// the constructor, so the site and its database are shared across these tests.
    /// </summary>
    [Collection("Site")]
    public class CheckInTests
    {
        private readonly SiteFixture site;

        public CheckInTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each call gives a fresh Browser, so each has its own cookies and sign-in.
        /// </summary>
        private Browser Staff() => site.SignedIn(site.Staff);

        /// <summary>
        /// Books by writing a REGIST row with CHECKIN false to the database rather than over HTTP.
        /// Nothing is stored until SubmitChanges runs.
        /// </summary>
        private void Booking(USER user, CLASS session)
        {
            using (var data = site.Data())
            {
                data.REGISTs.InsertOnSubmit(new REGIST { USER_ID = user.ID, CLASS_ID = session.ClassId, DATE_REG = DateTime.Now, CHECKIN = false });
                data.SubmitChanges();
            }
        }

        // What the scanner page's script posts after decoding an attendee's QR code.
        private static JObject Scan(Browser staff, string decodedText, CLASS session) =>
            JObject.Parse(staff.Post("/Regist/ProcessCheckIn", "userId", decodedText.Split('/').Last(), "classId", session.ClassId.ToString())
                               .Content.ReadAsStringAsync().Result);

        /// <summary>
        /// Reads the number that follows the session's showDetail link: for ClassId 7 and type
        /// regist, text like showDetail(7, 'regist')"&gt; followed by whitespace and 2 yields 2.
        /// With no match, Groups[1] is empty and int.Parse throws FormatException, which is how a
        /// missing link fails the test.
        /// </summary>
        private static int Count(string html, CLASS session, string type) =>
            int.Parse(Regex.Match(html, "showDetail\\(" + session.ClassId + ", '" + type + "'[^>]*>\\s*(\\d+)").Groups[1].Value);

        /// <summary>
        /// Two bookings and one scan, so this session must show 2 booked and 1 checked in.
        /// </summary>
        [Fact]
        public void Dashboard_CountsBookingsAndCheckIns_AndLinksTheScanner()
        {
            var booked = site.AddUser();
            var session = site.AddClass(1, 60);
            Booking(booked, session);
            Booking(site.AddUser(), session);
            var staff = Staff();
            Scan(staff, booked.ID, session);

            var html = staff.Text("/Regist/Index");

            Assert.Equal(2, Count(html, session, "regist"));
            Assert.Equal(1, Count(html, session, "checkin"));
            Assert.Contains(session.StartTime.ToString("HH:mm") + " - " + session.EndTime.ToString("HH:mm"), html);
            // The closing quote keeps session 1 from matching a link to session 12.
            Assert.Contains("/Regist/Scanner/" + session.ClassId + "'", html);
        }

        [Fact]
        public void CheckInManager_ListsEverySessionWithItsCounts()
        {
            var session = site.AddClass(4, 90);
            Booking(site.AddUser(), session);

            var html = Staff().Text("/Regist/CheckinManager");

            Assert.Equal(1, Count(html, session, "regist"));
            // There is no scan here, so the check-in count stays 0.
            Assert.Equal(0, Count(html, session, "checkin"));
            Assert.Contains("/Regist/Scanner/" + session.ClassId + "'", html);
        }

        [Fact]
        public void DetailLists_AnswerWhoBookedAndWhoCheckedIn()
        {
            var user = site.AddUser(name: "Người Danh Sách");
            var session = site.AddClass(1, 70);
            Booking(user, session);
            var staff = Staff();
            Scan(staff, user.ID, session);

            // Single throws unless the list holds exactly one attendee, and only this user booked
            // the fresh session.
            var booked = JArray.Parse(staff.Text("/Regist/GetRegistList?classId=" + session.ClassId)).Single();
            var checkedIn = JArray.Parse(staff.Text("/Regist/GetCheckinList?classId=" + session.ClassId)).Single();

            Assert.Equal("Người Danh Sách", (string)booked["FULLNAME"]);
            Assert.Equal(user.PHONE, (string)booked["PHONE"]);
            Assert.Equal("THPT Test", (string)booked["SCHOOL"]);
            Assert.Equal(user.EMAIL, (string)checkedIn["EMAIL"]);
            Assert.False(string.IsNullOrEmpty((string)checkedIn["CheckinTime"]));
        }

        [Fact]
        public void Scanner_ShowsTheSessionWithItsTotals()
        {
            var session = site.AddClass(1, 80);
            Booking(site.AddUser(), session);

            var html = Staff().Text("/Regist/Scanner/" + session.ClassId);

            Assert.Contains(session.ClassName, html);
            // \s* lets any whitespace sit between the label div and the number div.
            Assert.Matches("Tổng đăng ký</div>\\s*<div class=\"stat-number\">1</div>", html);
            Assert.Contains("id=\"checkin-count\">0</div>", html);
        }

        [Fact]
        public void Scan_OfABookedAttendeesLink_ChecksThemInOnce()
        {
            var user = site.AddUser(name: "Quét Mã");
            var session = site.AddClass(1, 30);
            Booking(user, session);
            var staff = Staff();

            // Scan keeps only the text after the last slash, so this link and the bare ID in the
            // next scan send the same user ID, and the second scan must be refused as a repeat.
            var first = Scan(staff, "https://openday.example/Account/SignIn/" + user.ID, session);
            var second = Scan(staff, user.ID, session);

            Assert.True((bool)first["status"]);
            Assert.Equal("Quét Mã", (string)first["fullname"]);
            Assert.False((bool)second["status"]);
            Assert.Contains("đã điểm danh", (string)second["message"]);
            using (var data = site.Data())
            {
                // Single fails if the repeat scan stored a second CHECKIN row.
                Assert.Single(data.CHECKINs.Where(c => c.USER_ID == user.ID && c.CLASS_ID == session.ClassId));
                Assert.True(data.REGISTs.Single(r => r.USER_ID == user.ID && r.CLASS_ID == session.ClassId).CHECKIN);
            }
        }

        [Fact]
        public void Scan_OfAnUnknownId_IsRefused()
        {
            var answer = Scan(Staff(), "NOSUCHID", site.AddClass(1, 30));

            Assert.False((bool)answer["status"]);
            // The refusal must echo the unknown ID back.
            Assert.Contains("NOSUCHID", (string)answer["message"]);
        }

        [Fact]
        public void Scan_OfAnAttendeeWithoutABooking_ChecksThemIn()
        {
            var user = site.AddUser();
            var session = site.AddClass(1, 30);

            Assert.True((bool)Scan(Staff(), user.ID, session)["status"]);
            using (var data = site.Data())
            {
                Assert.True(data.CHECKINs.Any(c => c.USER_ID == user.ID && c.CLASS_ID == session.ClassId));
                // Checking in someone who never booked adds a CHECKIN row but no REGIST row.
                Assert.False(data.REGISTs.Any(r => r.USER_ID == user.ID && r.CLASS_ID == session.ClassId));
            }
        }

        [Fact]
        public void Report_HasAColumnPerSession_AndAStatusPerAttendee()
        {
            var user = site.AddUser(name: "Người Báo Cáo");
            var attended = site.AddClass(1, 40);
            var bookedOnly = site.AddClass(2, 200);
            var nobodyBooked = site.AddClass(3, 300);
            Booking(user, attended);
            Booking(user, bookedOnly);
            var staff = Staff();
            Scan(staff, user.ID, attended);

            var html = staff.Text("/Regist/pivot_class_checkin");

            // A session nobody booked still gets its own column header.
            Assert.Contains("<span title=\"" + nobodyBooked.ClassName + "\">", html);
            // Cuts the attendee's table row from the name to the first </tr> after it. If the name
            // is missing, IndexOf gives -1 and Substring throws.
            var row = html.Substring(html.IndexOf("Người Báo Cáo"));
            row = row.Substring(0, row.IndexOf("</tr>"));
            Assert.Contains("Có mặt", row);
            Assert.Contains("Đăng ký", row);
        }

        [Fact]
        public void StaffGate_SendsAnonymousVisitorsAndAttendeesToTheRequestPage()
        {
            var attendee = site.AddAttendee();

            // A Browser that never signed in acts as an anonymous visitor.
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Get("/Regist/Index")));
            var browser = site.SignedIn(attendee);
            Assert.Equal("/Home/RequestPage", Browser.Location(browser.Get("/Regist/pivot_class_checkin")));
            Assert.Contains("Trang này chỉ dành cho cán bộ", browser.Text("/Home/RequestPage"));
        }

        [Fact]
        public void StaffGate_LetsStaffInFromManyBrowsersAtOnce()
        {
            // Each browser has its own session, so the site serves their requests side by side.
            var browsers = Enumerable.Range(0, 20).Select(i => Staff()).ToList();
            var statuses = new System.Collections.Concurrent.ConcurrentBag<HttpStatusCode>();

            for (int round = 0; round < 5; round++)
            {
                // Each round starts one thread per browser, 20 in all, and joins them all before
                // the next round, so 5 rounds collect 100 statuses. The ConcurrentBag accepts adds
                // from many threads at once.
                var threads = browsers.Select(b => new Thread(() => statuses.Add(b.Get("/Regist/GetRegistList?classId=1").StatusCode))).ToList();
                threads.ForEach(t => t.Start());
                threads.ForEach(t => t.Join());
            }

            Assert.All(statuses, status => Assert.Equal(HttpStatusCode.OK, status));
        }
    }
}
