using Microsoft.AspNet.Identity;
using LorroNix.Models;
using System;
using System.Linq;
using System.Web.Mvc;

namespace LorroNix.Controllers
{
    [Authorize] // Bắt buộc phải đăng nhập để có danh tính (User Id)
    public class RegistrationController : BaseController
    {
        // ==========================================
        // XỬ LÝ ĐĂNG KÝ (POST)
        // ==========================================
        [HttpPost]
        [ValidateAntiForgeryToken] // Chống tấn công giả mạo request
        public ActionResult Register(int classId)
        {
            // 1. Lấy mã người dùng đang đăng nhập
            string userId = User.Identity.GetUserId()?.Trim();
            if (string.IsNullOrEmpty(userId))
            {
                TempData["ToastMessage"] = "Phiên đăng nhập hết hạn. Vui lòng đăng nhập lại.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Login", "Account");
            }

            // 2. Kiểm tra lớp học có tồn tại và đang hoạt động không
            var classToRegister = ODdata.CLASSes.SingleOrDefault(c => c.ClassId == classId && c.IsActive == true);

            int? filterTypeId = classToRegister?.ClassTypeId;

            if (classToRegister == null)
            {
                TempData["ToastMessage"] = "Lớp học không tồn tại hoặc đã bị hủy.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Menu", "Home");
            }

            var now = DateTime.Now;

            // 3. QUY TẮC NGHIỆP VỤ: Chặn đăng ký trễ (Cho phép hủy trước 30 phút, nhưng do SP < 30 phút sẽ hủy nên đăng ký cũng nên chặn 15 phút)
            // Nếu bắt đầu vào lúc 8:30, thì từ 8:15 trở đi không cho đăng ký
            if (classToRegister.StartTime <= now.AddMinutes(15) || classToRegister.EndTime <= now)
            {
                TempData["ToastMessage"] = "Đã quá thời gian đăng ký hoặc lớp học đã kết thúc.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Index", "Class", new { id = filterTypeId });
            }

            // 4. Kiểm tra chống đăng ký 2 lần một lớp
            if (ODdata.REGISTs.Any(r => r.USER_ID.Trim() == userId && r.CLASS_ID == classId))
            {
                TempData["ToastMessage"] = "Bạn đã đăng ký lớp học này rồi.";
                TempData["ToastType"] = "info";
                return RedirectToAction("Index", "Class", new { id = filterTypeId });
            }

            // 5. Kiểm tra xem lớp học còn chỗ trống không
            int currentRegistrations = ODdata.REGISTs.Count(r => r.CLASS_ID == classId);
            if (currentRegistrations >= classToRegister.Capacity)
            {
                TempData["ToastMessage"] = "Lớp học đã hết chỗ.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Index", "Class", new { id = filterTypeId });
            }

            // 6. QUY TẮC NGHIỆP VỤ: Chống trùng lặp lịch (Schedule Conflict Check)
            var myRegisteredClasses = ODdata.REGISTs.Where(r => r.USER_ID.Trim() == userId)
                                                    .Select(r => new
                                                    {
                                                        ClassName = r.CLASS.ClassName,
                                                        StartTime = r.CLASS.StartTime,
                                                        EndTime = r.CLASS.EndTime
                                                    })
                                                    .ToList();

            var conflictingClass = myRegisteredClasses.FirstOrDefault(registeredClass =>
                // Điều kiện trùng lịch chuẩn: (Bắt đầu mới < Kết thúc cũ) VÀ (Kết thúc mới > Bắt đầu cũ)
                (classToRegister.StartTime < registeredClass.EndTime) && (classToRegister.EndTime > registeredClass.StartTime)
            );

            if (conflictingClass != null)
            {
                TempData["ToastMessage"] = $"Lịch bị trùng với lớp '{conflictingClass.ClassName}' ({conflictingClass.StartTime:HH:mm} - {conflictingClass.EndTime:HH:mm}). Đăng ký thất bại.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Index", "Class", new { id = filterTypeId });
            }

            // 7. Mọi thủ tục hợp lệ -> Tiến hành đăng ký
            var registration = new REGIST
            {
                USER_ID = userId,
                CLASS_ID = classId,
                DATE_REG = DateTime.Now,
                CHECKIN = false
            };

            ODdata.REGISTs.InsertOnSubmit(registration);
            try
            {
                ODdata.SubmitChanges();
                TempData["ToastMessage"] = $"Đăng ký lớp '{classToRegister.ClassName}' thành công!";
                TempData["ToastType"] = "success";
                return RedirectToAction("History"); // Đăng ký xong chuyển ngay qua xem lịch sử
            }
            catch (Exception)
            {
                TempData["ToastMessage"] = "Đã có lỗi xảy ra trong quá trình đăng ký. Vui lòng thử lại.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Index", "Class", new { id = filterTypeId });
            }
        }

        // ==========================================
        // XEM LỊCH SỬ ĐĂNG KÝ (GET)
        // ==========================================
        public ActionResult History()
        {
            string userId = User.Identity.GetUserId()?.Trim();
            if (string.IsNullOrEmpty(userId))
            {
                return RedirectToAction("Login", "Account");
            }

            var registeredClasses = new System.Collections.Generic.List<CLASS>();
            try
            {
                // LINQ lấy danh sách lớp học (qua khóa ngoại từ bảng REGIST)
                registeredClasses = ODdata.REGISTs
                                          .Where(r => r.USER_ID.Trim() == userId)
                                          .Select(r => r.CLASS)
                                          .OrderBy(c => c.StartTime)
                                          .ToList();
            }
            catch (Exception)
            {
                ViewBag.ErrorMessage = "Không thể tải lịch sử đăng ký.";
            }

            return View(registeredClasses);
        }

        // ==========================================
        // HỦY ĐĂNG KÝ (POST)
        // ==========================================
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Cancel(int classId)
        {
            string userId = User.Identity.GetUserId()?.Trim();
            if (string.IsNullOrEmpty(userId))
            {
                return RedirectToAction("Login", "Account");
            }

            var registration = ODdata.REGISTs.SingleOrDefault(r => r.USER_ID.Trim() == userId && r.CLASS_ID == classId);

            if (registration == null)
            {
                TempData["ToastMessage"] = "Không tìm thấy đăng ký để hủy.";
                TempData["ToastType"] = "warning";
                return RedirectToAction("History");
            }

            var now = DateTime.Now;
            var classInfo = registration.CLASS;

            // QUY TẮC NGHIỆP VỤ MỚI: Kiểm tra thời gian hủy an toàn
            // Nếu có StartTime và thời gian hiện tại vượt quá (StartTime - 30 phút)
            if (classInfo != null && classInfo.StartTime <= now.AddMinutes(30))
            {
                TempData["ToastMessage"] = $"Không thể hủy đăng ký lớp '{classInfo.ClassName}' vì lớp sắp bắt đầu hoặc đang diễn ra.";
                TempData["ToastType"] = "error";
                return RedirectToAction("History");
            }

            // Hợp lệ -> Tiến hành xóa
            ODdata.REGISTs.DeleteOnSubmit(registration);

            try
            {
                ODdata.SubmitChanges();
                TempData["ToastMessage"] = "Hủy đăng ký thành công.";
                TempData["ToastType"] = "success";
            }
            catch (Exception)
            {
                TempData["ToastMessage"] = "Đã có lỗi xảy ra khi hủy đăng ký.";
                TempData["ToastType"] = "error";
            }

            return RedirectToAction("History");
        }
    }
}
