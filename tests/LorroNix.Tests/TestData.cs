/*
 * Extension methods on SiteFixture that insert rows straight into the site's database, using a new
 * data context for each call. They return the entity so tests can use its ids. SignedIn gives a
 * Browser signed in through the sign-in link.
 */
using System;
using LorroNix.Models;

namespace LorroNix.Tests
{
    // Rows the tests need, written straight into the site's database.
    public static class TestData
    {
        /// <summary>
        /// The id is the first 8 hex characters of a new GUID in upper case. Without an email, a
        /// random 10-character address under test.vn is made.
        /// </summary>
        public static USER AddUser(this SiteFixture site, string name = "Nguyễn Văn Test", string phone = "0901234567", string email = null, string student = "Học sinh")
        {
            var user = new USER
            {
                ID = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(),
                FULLNAME = name,
                PHONE = phone,
                EMAIL = email ?? Guid.NewGuid().ToString("N").Substring(0, 10) + "@test.vn",
                STUDENT = student,
                SCHOOL = "THPT Test",
                IsEmailSent = false
            };
            using (var data = site.Data())
            {
                data.USERs.InsertOnSubmit(user);
                data.SubmitChanges();
            }
            return user;
        }

        // An attendee past the staff gate's first ten (USER.NO above 10), whatever the tests added before.
        public static USER AddAttendee(this SiteFixture site)
        {
            USER attendee;
            // The loop relies on NO being filled in when the row is inserted. It keeps adding
            // users until one is numbered above 10, and every earlier pass leaves its row behind.
            do
            {
                attendee = site.AddUser();
            } while (attendee.NO <= 10);
            return attendee;
        }

        // A session of the given type starting the given minutes from now and lasting an hour.
        public static CLASS AddClass(this SiteFixture site, int typeId, double startsInMinutes, int capacity = 30)
        {
            // For example, startsInMinutes 120 gives a session from two to three hours from now,
            // and negative values place it in the past.
            var start = DateTime.Now.AddMinutes(startsInMinutes);
            var session = new CLASS
            {
                ClassTypeId = typeId,
                ClassName = "Lớp thử " + Guid.NewGuid().ToString("N").Substring(0, 6),
                StartTime = start,
                EndTime = start.AddHours(1),
                Capacity = capacity,
                LecturerName = "GV Test",
                RoomNumber = "P.T1",
                IsActive = true,
                TargetAudience = "all"
            };
            using (var data = site.Data())
            {
                data.CLASSes.InsertOnSubmit(session);
                data.SubmitChanges();
            }
            return session;
        }

        public static Browser SignedIn(this SiteFixture site, USER user)
        {
            var browser = new Browser(site);
            browser.Get("/Account/SignIn/" + user.ID);
            return browser;
        }
    }
}
