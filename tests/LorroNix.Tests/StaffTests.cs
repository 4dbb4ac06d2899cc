/*
 * Tests the staff-only attendee pages: listing, creating, editing, deleting and mailing attendees.
 * Staff signs in the fixture's first user, who passes the staff gate. An anonymous Browser and
 * AddAttendee's user check that each action sends others to RequestPage. Results are checked in
 * the returned HTML or JSON, then in the database through a new data context. The mail tests send
 * through the fixture's SMTP server and read the files under its mail folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LorroNix.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LorroNix.Tests
{
    [Collection("Site")]
    public class StaffTests
    {
        private readonly SiteFixture site;

        public StaffTests(SiteFixture site)
        {
            this.site = site;
        }

        private Browser Staff() => site.SignedIn(site.Staff);

        [Fact]
        public void AttendeeList_ShowsTheNewestUnsentFirst()
        {
            var sent = site.AddUser();
            using (var data = site.Data())
            {
                // This row is marked sent before the other two are added. The page should list
                // unsent rows newest first and sent rows after them, so newer comes before older,
                // and older before sent.
                data.USERs.Single(u => u.ID == sent.ID).IsEmailSent = true;
                data.SubmitChanges();
            }
            var older = site.AddUser();
            var newer = site.AddUser();

            var html = Staff().Text("/User/Index");

            Assert.True(html.IndexOf("row-" + newer.ID) < html.IndexOf("row-" + older.ID));
            Assert.True(html.IndexOf("row-" + older.ID) < html.IndexOf("row-" + sent.ID));
        }

        [Fact]
        public void Header_GreetsTheSignedInAttendee_ShowsTheirAudience_AndQrCodesTheirId()
        {
            var html = Staff().Text("/User/Index");

            Assert.Contains("Xin chào, " + site.Staff.FULLNAME + " |", html);
            Assert.Contains("<p>Đối tượng: " + site.Staff.STUDENT + "</p>", html);
            Assert.Contains("var userIdForQr = '" + site.Staff.ID + "';", html);
        }

        [Fact]
        public void AttendeeList_WithTheirSignInLinks_IsForStaffOnly()
        {
            var attendee = site.AddAttendee();

            // An anonymous visitor and a signed-in attendee numbered above 10 are both turned away
            // to the same page.
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Get("/User/Index")));
            Assert.Equal("/Home/RequestPage", Browser.Location(site.SignedIn(attendee).Get("/User/Index")));
        }

        [Fact]
        public void Create_AddsTheAttendee()
        {
            var staff = Staff();
            var response = staff.Submit("/User/Create", "/User/Create",
                "FULLNAME", "Mới Thêm", "DOB", "2008-09-05", "EMAIL", "moi.them@test.vn", "PHONE", "0911111111",
                "CITY", "Thành phố Huế", "STUDENT", "Phụ huynh", "SCHOOL", "THPT Huế", "PH_PHONE", "");

            // A valid post redirects to the list, and the menu's script variable shows the session
            // still belongs to the staff user.
            Assert.Equal("/User", Browser.Location(response));
            Assert.Contains("var userId = '" + site.Staff.ID + "';", staff.Text("/Home/Menu"));
            using (var data = site.Data())
            {
                var added = data.USERs.Single(u => u.EMAIL == "moi.them@test.vn");
                Assert.Equal("Phụ huynh", added.STUDENT);
                Assert.Equal(false, added.IsEmailSent);
            }
        }

        [Fact]
        public void Create_WithARequiredFieldMissing_AddsNothingAndShowsTheFormAgain()
        {
            var response = Staff().Submit("/User/Create", "/User/Create",
                "FULLNAME", "Thiếu Email", "DOB", "2008-09-05", "EMAIL", "", "PHONE", "0922222222",
                "CITY", "Thành phố Huế", "STUDENT", "Học sinh", "SCHOOL", "THPT Huế");

            // A missing email keeps the post on the form with status 200 rather than a redirect.
            // The entered date of birth comes back filled in, and no row is written.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var html = Browser.Html(response);
            Assert.Contains("Vui lòng nhập email.", html);
            Assert.Contains("value=\"2008-09-05\"", html);
            using (var data = site.Data())
            {
                Assert.False(data.USERs.Any(u => u.FULLNAME == "Thiếu Email"));
            }
        }

        [Fact]
        public void Edit_StoresTheFormsFields_AndKeepsTheCity()
        {
            var user = site.AddUser(student: "Học sinh");
            using (var data = site.Data())
            {
                // The city is set directly in the database and the edit post sends no CITY field,
                // so the saved row shows whether the edit keeps a value the form leaves out.
                data.USERs.Single(u => u.ID == user.ID).CITY = "Tỉnh Cà Mau";
                data.SubmitChanges();
            }
            var staff = Staff();
            var page = "/User/Edit/" + user.ID;
            // Both the page and a post to it must turn an anonymous visitor away before the staff
            // edit is tried.
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Get(page)));
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Post(page, "ID", user.ID, "FULLNAME", "Người Lạ")));
            Assert.Contains("value=\"" + user.ID + "\"", staff.Text(page));

            var response = staff.Submit(page, page, "ID", user.ID, "FULLNAME", "Đã Sửa", "EMAIL", user.EMAIL,
                "PHONE", "0933333333", "STUDENT", "Phụ huynh", "SCHOOL", "THPT Sửa", "CLASS", "12A1");

            Assert.Equal("/User", Browser.Location(response));
            using (var data = site.Data())
            {
                var saved = data.USERs.Single(u => u.ID == user.ID);
                Assert.Equal("Đã Sửa", saved.FULLNAME);
                Assert.Equal("Phụ huynh", saved.STUDENT);
                Assert.Equal("Tỉnh Cà Mau", saved.CITY);
            }
        }

        [Fact]
        public void Delete_RemovesTheAttendeeWithTheirBookingsAndCheckIns()
        {
            var user = site.AddUser();
            var session = site.AddClass(2, 600);
            using (var data = site.Data())
            {
                // A booking and a check-in are added so the test can see the delete remove the
                // rows that refer to the user.
                data.REGISTs.InsertOnSubmit(new REGIST { USER_ID = user.ID, CLASS_ID = session.ClassId, DATE_REG = DateTime.Now, CHECKIN = true });
                data.CHECKINs.InsertOnSubmit(new CHECKIN { USER_ID = user.ID, CLASS_ID = session.ClassId, CHECKIN_TIME = DateTime.Now });
                data.SubmitChanges();
            }
            var staff = Staff();
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Post("/User/Delete", "id", user.ID)));

            var answer = Json(staff.Post("/User/Delete", "id", user.ID));

            Assert.True((bool)answer["success"]);
            using (var data = site.Data())
            {
                Assert.False(data.USERs.Any(u => u.ID == user.ID));
                Assert.False(data.REGISTs.Any(r => r.USER_ID == user.ID));
                Assert.False(data.CHECKINs.Any(c => c.USER_ID == user.ID));
            }
            // An unknown id answers with success false and a message rather than an error status.
            var unknown = Json(staff.Post("/User/Delete", "id", "NOSUCHID"));
            Assert.False((bool)unknown["success"]);
            Assert.Equal("Không tìm thấy người dùng này.", (string)unknown["message"]);
        }

        [Fact]
        public void SendToAllUnsent_ReachesTheMailServer_AndMarksTheRowSent()
        {
            var user = site.AddUser(email: "ve.moi@test.vn");
            var staff = Staff();
            var script = staff.Text("/User/Index");

            // The steps of the "send to all not yet sent" button's script.
            var unsent = Json(staff.Post(Regex.Match(script, @"\$\.post\('([^']+)', function \(res\)").Groups[1].Value));
            Assert.Contains(unsent["data"], u => (string)u["ID"] == user.ID);
            var sendUrl = Regex.Match(script, @"\$\.post\('([^']+)', \{ id: user\.ID").Groups[1].Value;
            // The batch list and the single send both turn away anonymous visitors.
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Post("/User/GetBatchUsersToSend")));
            Assert.Equal("/Home/RequestPage", Browser.Location(new Browser(site).Post(sendUrl, "id", user.ID, "indexCounter", "0")));
            var answer = Json(staff.Post(sendUrl, "id", user.ID, "indexCounter", "0"));

            Assert.True((bool)answer["success"], (string)answer["message"]);
            Assert.Contains("if (r.success)", script);
            // Messages are read as files from the new folder under MailDir. The one addressed to
            // this user must carry the user's id in its subject.
            var mail = Directory.GetFiles(Path.Combine(site.MailDir, "new")).Select(File.ReadAllText)
                                .Single(m => m.Contains("To: ve.moi@test.vn"));
            Assert.Matches("Subject: .*" + user.ID, mail);
            using (var data = site.Data())
            {
                var saved = data.USERs.Single(u => u.ID == user.ID);
                Assert.True(saved.IsEmailSent);
                Assert.NotNull(saved.EmailSentDate);
            }
        }

        [Fact]
        public void SendOne_WithNoMailServerListening_KeepsTheRowUnsentWithTheError()
        {
            var user = site.AddUser();
            var staff = Staff();

            JObject answer;
            // The mail server is stopped only for this send. It is restarted when the using block
            // ends, even if the post throws, so later tests find it listening.
            using (site.MailServerStopped())
            {
                answer = Json(staff.Post("/User/SendMailSingle", "id", user.ID, "indexCounter", "1"));
            }

            Assert.False((bool)answer["success"]);
            using (var data = site.Data())
            {
                var saved = data.USERs.Single(u => u.ID == user.ID);
                Assert.Equal(false, saved.IsEmailSent);
                Assert.False(string.IsNullOrEmpty(saved.EmailError));
                // The error saved on the row must also appear in the message returned to the
                // caller.
                Assert.Contains(saved.EmailError, (string)answer["message"]);
            }
        }

        private static JObject Json(System.Net.Http.HttpResponseMessage response) =>
            JObject.Parse(response.Content.ReadAsStringAsync().Result);
    }
}
