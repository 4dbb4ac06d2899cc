/*
 * Serves the staff-only attendance pages and their JSON endpoints: per-class registration and
 * check-in counts, who registered for or checked in to a class, a QR scanner that records
 * check-ins, and a report of every attendee against every class. Reads are projections over the
 * ODdata context, and ProcessCheckIn is the only writer. It adds a CHECKIN row and flags the
 * matching REGIST row, then saves both with one SubmitChanges. User ids are trimmed on both sides
 * of every comparison because the id columns are fixed-width NChar(100).
 */
using LorroNix.Filters;
using LorroNix.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace LorroNix.Controllers
{
    // Điểm danh: bảng theo dõi, quét mã QR và báo cáo (chỉ dành cho cán bộ)
    [AuthorizeAdmin]
    public class RegistController : BaseController
    {
        /// <summary>
        /// One row per class for the Index and CheckinManager views, filled by ClassStats.
        /// </summary>
        public class CLASS_STAT_MODEL
        {
            public int ClassId { get; set; }
            public string ClassName { get; set; }
            public string TimeStr { get; set; }
            public string Room { get; set; }
            public int RegistCount { get; set; }
            public int CheckinCount { get; set; }
        }

        public ActionResult Index()
        {
            return View(ClassStats());
        }

        public ActionResult CheckinManager()
        {
            return View("checkinmanager", ClassStats());
        }

        // Danh sách người đã đăng ký một lớp
        public JsonResult GetRegistList(int classId)
        {
            // Navigating r.USER makes the query pull the user's contact fields in the same
            // database call.
            var list = ODdata.REGISTs.Where(r => r.CLASS_ID == classId)
                                     .OrderBy(r => r.DATE_REG)
                                     .Select(r => new { r.USER.FULLNAME, r.USER.EMAIL, r.USER.PHONE, r.USER.SCHOOL })
                                     .ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        // Danh sách người đã điểm danh một lớp
        public JsonResult GetCheckinList(int classId)
        {
            // Only raw columns are selected in SQL; the time is formatted in memory after ToList
            // as 24-hour time followed by day/month/year.
            var list = (from c in ODdata.CHECKINs
                        join u in ODdata.USERs on c.USER_ID equals u.ID
                        where c.CLASS_ID == classId
                        orderby c.CHECKIN_TIME
                        select new { u.FULLNAME, u.EMAIL, c.CHECKIN_TIME })
                       .ToList()
                       .Select(x => new { x.FULLNAME, x.EMAIL, CheckinTime = x.CHECKIN_TIME.ToString("HH:mm:ss dd/MM/yyyy") });
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        // Trang quét mã QR của một lớp
        public ActionResult Scanner(int id)
        {
            // An unknown class id gives 404 rather than an empty scanner page.
            var classInfo = ODdata.CLASSes.SingleOrDefault(c => c.ClassId == id);
            if (classInfo == null)
            {
                return HttpNotFound();
            }

            // These counts are the scanner page's starting totals.
            ViewBag.TotalRegist = ODdata.REGISTs.Count(r => r.CLASS_ID == id);
            ViewBag.CurrentCheckin = ODdata.CHECKINs.Count(c => c.CLASS_ID == id);
            return View(classInfo);
        }

        // Điểm danh một người tại một lớp (mã lấy từ QR: link đăng nhập hoặc mã ID)
        [HttpPost]
        public JsonResult ProcessCheckIn(string userId, int classId)
        {
            // Trimming lets a scanned code with stray spaces still match the padded ID column.
            userId = userId?.Trim();
            var user = ODdata.USERs.FirstOrDefault(u => u.ID.Trim() == userId);
            if (user == null)
            {
                return Json(new { status = false, message = "Không tìm thấy người tham dự với mã: " + userId });
            }

            // A repeat scan is refused, but the name is still returned so the scanner can show who
            // it was.
            if (ODdata.CHECKINs.Any(c => c.USER_ID.Trim() == userId && c.CLASS_ID == classId))
            {
                return Json(new { status = false, fullname = user.FULLNAME, message = user.FULLNAME + " đã điểm danh lớp này rồi." });
            }

            // The insert stays pending until SubmitChanges below, so the check-in row and the
            // registration flag are saved together.
            ODdata.CHECKINs.InsertOnSubmit(new CHECKIN { USER_ID = user.ID.Trim(), CLASS_ID = classId, CHECKIN_TIME = DateTime.Now });

            // Người chưa đăng ký trước vẫn được điểm danh (đăng ký trực tiếp tại lớp)
            var registration = ODdata.REGISTs.SingleOrDefault(r => r.USER_ID.Trim() == userId && r.CLASS_ID == classId);
            if (registration != null)
            {
                // Only a registration row gets the flag; a walk-in still gets its CHECKIN row.
                registration.CHECKIN = true;
            }
            ODdata.SubmitChanges();

            return Json(new
            {
                status = true,
                fullname = user.FULLNAME,
                message = registration != null ? "Điểm danh thành công." : "Điểm danh thành công (chưa đăng ký trước)."
            });
        }

        // Báo cáo tổng hợp: mỗi người đã đăng ký hoặc điểm danh, trạng thái tại từng lớp
        public ActionResult pivot_class_checkin()
        {
            var columns = ODdata.CLASSes.OrderBy(c => c.StartTime).ToList();
            // Rows are materialised first so Trim and Tuple.Create run in memory. Tuples compare
            // by value, so a lookup with ("u1", 5) finds a stored ("u1", 5).
            var registered = new HashSet<Tuple<string, int>>(ODdata.REGISTs.Select(r => new { r.USER_ID, r.CLASS_ID }).ToList()
                                                                .Select(r => Tuple.Create(r.USER_ID.Trim(), r.CLASS_ID)));
            // The key mirrors CHECKIN's primary key (user, class), so each pair maps to a single
            // check-in time.
            var checkinTimes = ODdata.CHECKINs.ToList().ToDictionary(c => Tuple.Create(c.USER_ID.Trim(), c.CLASS_ID), c => c.CHECKIN_TIME);
            // Anyone with at least one registration or check-in becomes a row. A user registered
            // for one class and checked in to another is counted once.
            var attendeeIds = new HashSet<string>(registered.Concat(checkinTimes.Keys).Select(key => key.Item1));

            // All users are loaded in NO order and then filtered in memory against the trimmed id
            // set.
            var rows = ODdata.USERs.OrderBy(u => u.NO).ToList()
                .Where(u => attendeeIds.Contains(u.ID.Trim()))
                .Select(u => new PivotRow
                {
                    UserInfo = u,
                    ActivityStatuses = columns.ToDictionary(c => c.ClassId, c =>
                    {
                        var key = Tuple.Create(u.ID.Trim(), c.ClassId);
                        // A user registered for a class but never scanned gets IsRegistered true,
                        // IsCheckedIn false and a null time. A walk-in gets the reverse, with the
                        // time filled in.
                        bool checkedIn = checkinTimes.TryGetValue(key, out DateTime checkinTime);
                        return new ActivityStatus
                        {
                            IsRegistered = registered.Contains(key),
                            IsCheckedIn = checkedIn,
                            CheckinTime = checkedIn ? checkinTime : (DateTime?)null
                        };
                    })
                })
                .ToList();

            return View(new PivotReportViewModel { Columns = columns, Rows = rows });
        }

        // Số đăng ký và số điểm danh của từng lớp
        private List<CLASS_STAT_MODEL> ClassStats()
        {
            // The two counts sit inside the projection, so they are computed per class in the one
            // query. TimeStr is built after ToList: a class from 9:00 to 10:30 becomes "09:00 -
            // 10:30".
            return ODdata.CLASSes.OrderBy(c => c.StartTime)
                         .Select(c => new
                         {
                             Class = c,
                             RegistCount = ODdata.REGISTs.Count(r => r.CLASS_ID == c.ClassId),
                             CheckinCount = ODdata.CHECKINs.Count(x => x.CLASS_ID == c.ClassId)
                         })
                         .ToList()
                         .Select(x => new CLASS_STAT_MODEL
                         {
                             ClassId = x.Class.ClassId,
                             ClassName = x.Class.ClassName,
                             TimeStr = x.Class.StartTime.ToString("HH:mm") + " - " + x.Class.EndTime.ToString("HH:mm"),
                             Room = x.Class.RoomNumber,
                             RegistCount = x.RegistCount,
                             CheckinCount = x.CheckinCount
                         })
                         .ToList();
        }
    }
}
