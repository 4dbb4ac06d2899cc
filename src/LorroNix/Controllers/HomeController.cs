/*
 * Serves the event schedule, activity menu, registration, survey and request pages. Index loads
 * active classes and, for a signed-in user, fills ViewBag with that user's registrations,
 * check-ins and type, plus per-class registration counts. Register's GET shows an empty form with
 * the province list, and its POST validates, creates and saves the user, then redirects to sign-in
 * with the new ID.
 */
using LorroNix.Models;
using Microsoft.AspNet.Identity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace LorroNix.Controllers
{
    public class HomeController : BaseController
    {
        // Danh sách tỉnh thành của form đăng ký (giống form thêm người dùng)
        private static readonly string[] Provinces =
        {
            "Thành phố Cần Thơ", "Thành phố Đà Nẵng", "Thành phố Hà Nội", "Thành phố Hải Phòng",
            "Thành phố Hồ Chí Minh", "Thành phố Huế", "Tỉnh An Giang", "Tỉnh Bắc Ninh", "Tỉnh Cao Bằng",
            "Tỉnh Cà Mau", "Tỉnh Đắk Lắk", "Tỉnh Điện Biên", "Tỉnh Đồng Nai", "Tỉnh Đồng Tháp",
            "Tỉnh Gia Lai", "Tỉnh Hà Tĩnh", "Tỉnh Hưng Yên", "Tỉnh Khánh Hòa", "Tỉnh Lai Châu",
            "Tỉnh Lạng Sơn", "Tỉnh Lào Cai", "Tỉnh Lâm Đồng", "Tỉnh Nghệ An", "Tỉnh Ninh Bình",
            "Tỉnh Phú Thọ", "Tỉnh Quảng Ngãi", "Tỉnh Quảng Ninh", "Tỉnh Quảng Trị", "Tỉnh Sơn La",
            "Tỉnh Tây Ninh", "Tỉnh Thanh Hóa", "Tỉnh Thái Nguyên", "Tỉnh Tuyên Quang", "Tỉnh Vĩnh Long"
        };

        // Lịch trình sự kiện
        public ActionResult Index()
        {
            // A class shows only when IsActive is exactly true, so false and null are both left
            // out.
            var classes = ODdata.CLASSes.Where(c => c.IsActive == true).OrderBy(c => c.StartTime).ToList();

            // Anonymous requests give a null ID here, so the per-user ViewBag entries stay unset
            // and read as null in the view.
            string userId = User.Identity.GetUserId()?.Trim();
            if (!string.IsNullOrEmpty(userId))
            {
                // Both IDs are trimmed, so a stored "AB12 " still matches "AB12". ToList loads the
                // classes once, and the counts below run in memory.
                var registeredClasses = ODdata.REGISTs.Where(r => r.USER_ID.Trim() == userId).Select(r => r.CLASS).ToList();
                ViewBag.RegisteredClasses = registeredClasses;
                ViewBag.RegisteredClassIds = registeredClasses.Select(c => c.ClassId).ToList();
                ViewBag.CheckedInClassIds = ODdata.CHECKINs.Where(c => c.USER_ID.Trim() == userId).Select(c => c.CLASS_ID).ToList();
                // A user registered for classes of types 1, 2, 3 and 3 gets a count of 3.
                ViewBag.RegisteredType23Count = registeredClasses.Count(c => c.ClassTypeId == 2 || c.ClassTypeId == 3);

                // Đối tượng của người dùng quyết định các lớp dành riêng (TargetAudience) được hiển thị
                string userType = ODdata.USERs.Where(u => u.ID.Trim() == userId).Select(u => u.STUDENT).FirstOrDefault()?.Trim();
                // Set only for a non-empty type. Both entries get the same trimmed text.
                if (!string.IsNullOrEmpty(userType))
                {
                    ViewBag.UserType = userType;
                    ViewBag.UserTypeName = userType;
                }
            }

            // Số người đã đăng ký của từng lớp
            ViewBag.ClassCounts = ODdata.REGISTs.GroupBy(r => r.CLASS_ID)
                                        .Select(g => new { ClassId = g.Key, Count = g.Count() })
                                        .ToDictionary(x => x.ClassId, x => x.Count);

            return View(classes);
        }

        // Menu chính: các loại hoạt động
        public ActionResult Menu()
        {
            var classTypes = new List<CLASSTYPE>();
            // A failed query leaves the list empty and sets an error message instead of throwing.
            try
            {
                classTypes = ODdata.CLASSTYPEs.OrderBy(t => t.ClassTypeId).ToList();
            }
            catch (Exception)
            {
                ViewBag.ErrorMessage = "Không thể tải danh sách hoạt động.";
            }
            return View(classTypes);
        }

        // Đăng ký tham dự
        public ActionResult Register()
        {
            ViewBag.CityList = CityList();
            return View(new USER_MODEL());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Register(USER_MODEL model)
        {
            // On invalid input the province list must be rebuilt, since ViewBag does not survive
            // the post.
            if (!ModelState.IsValid)
            {
                ViewBag.CityList = CityList();
                return View(model);
            }

            var user = UserController.InsertUser(ODdata, model);
            // DOB is assigned before SubmitChanges, so it is saved in the same submit as the
            // insert.
            user.DOB = model.DOB;
            ODdata.SubmitChanges();

            // Đăng nhập ngay bằng link cá nhân của người vừa đăng ký
            return RedirectToAction("SignIn", "Account", new { id = user.ID });
        }

        // Khảo sát
        public ActionResult Survey()
        {
            return View();
        }

        // Trang báo cho người không phải cán bộ (AuthorizeAdmin chuyển về đây)
        public ActionResult RequestPage()
        {
            return View();
        }

        private static List<SelectListItem> CityList()
        {
            // Text and value are both the province name, in array order.
            return Provinces.Select(x => new SelectListItem { Text = x, Value = x }).ToList();
        }
    }
}
