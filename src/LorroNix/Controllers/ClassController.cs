using LorroNix.Models; // Thêm thư viện Models
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Microsoft.AspNet.Identity;

namespace LorroNix.Controllers
{
    // Class ViewModel
    public class ClassViewModel
    {
        public int ClassId { get; set; }
        public string ClassName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Capacity { get; set; }
        public string LecturerName { get; set; }
        public string RoomNumber { get; set; }
        public string Description { get; set; }
        public int RegisteredCount { get; set; } // Số lượng đã đăng ký
        public int AvailableSlots => Capacity - RegisteredCount; // Số chỗ trống
        /// <summary>
        /// Also true when registrations exceed capacity, because AvailableSlots then goes negative.
        /// </summary>
        public bool IsFull => AvailableSlots <= 0; // Lớp đã đầy chưa
        public bool IsRegisteredByUser { get; set; } // User hiện tại có đăng ký lớp này không
    }

    [Authorize]
    public class ClassController : BaseController
    {
        // Hiển thị các lớp thuộc Loại lớp học được chọn
        // URL: /Class/Index/{ID_của_ClassType}
        public ActionResult Index(int id)
        {
            // Lấy thông tin loại lớp
            var classType = ODdata.CLASSTYPEs.SingleOrDefault(ct => ct.ClassTypeId == id);

            // An unknown type id sends the visitor back to the menu with an error toast.
            if (classType == null)
            {
                TempData["ToastMessage"] = "Loại lớp học không hợp lệ.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Menu", "Home");
            }

            ViewBag.ClassTypeName = classType.TypeName;

            // ⭐️ TỐI ƯU HÓA: Lưu thời gian hiện tại vào một biến
            DateTime now = DateTime.Now;
            // ⭐️ LOGIC MỚI: Tính ngưỡng thời gian đăng ký (15 phút trước tại thời điểm truy vấn chính)
            // Đăng ký đóng 15 phút trước giờ bắt đầu (như Registration/Register), nên ngưỡng là 15 phút sau thời điểm này
            DateTime registrationCutoff = now.AddMinutes(15);

            // Lấy UserId của người dùng hiện tại (nếu đã đăng nhập)
            string userId = User.Identity.GetUserId()?.Trim();
            List<int> registeredClassIds = new List<int>();
            // Both ids are trimmed so padded USER_ID values still match. With no user id the list
            // stays empty and no session is marked.
            if (!string.IsNullOrEmpty(userId))
            {
                // Lấy danh sách ID các lớp mà user này đã đăng ký
                registeredClassIds = ODdata.REGISTs
                                      .Where(r => r.USER_ID.Trim() == userId)
                                      .Select(r => r.CLASS_ID)
                                      .ToList();
            }

            // Lấy danh sách các lớp thuộc loại đó, có IsActive = true, và chưa kết thúc
            List<ClassViewModel> data = new List<ClassViewModel>();
            try
            {
                // Only sessions that can still be booked show. With now at 10:00 the cutoff is
                // 10:15, so a 10:20 start is listed and a 10:10 start is not. The seat check
                // below also runs in the query, so full sessions never come back.
                var query = ODdata.CLASSes
                                  .Where(c => c.ClassTypeId == id && c.IsActive == true && c.EndTime > now && c.StartTime > registrationCutoff) // ⭐️ LỌC: CHỈ HIỂN THỊ CÁC LỚP CHƯA BẮT ĐẦU (TRỪ 15 PHÚT)
                                  .Select(c => new ClassViewModel
                                  {
                                      ClassId = c.ClassId,
                                      ClassName = c.ClassName,
                                      StartTime = c.StartTime,
                                      EndTime = c.EndTime,
                                      Capacity = c.Capacity,
                                      LecturerName = c.LecturerName,
                                      RoomNumber = c.RoomNumber,
                                      Description = c.Description,
                                      // Đếm số lượng người đã đăng ký cho lớp này
                                      RegisteredCount = ODdata.REGISTs.Count(r => r.CLASS_ID == c.ClassId)
                                  })
                                  // Chỉ hiển thị lớp còn chỗ trống (RegisteredCount < Capacity)
                                  .Where(cvm => cvm.RegisteredCount < cvm.Capacity)
                                  .OrderBy(c => c.StartTime);

                // The query runs here, so database errors surface inside the try block.
                data = query.ToList();

                // Đánh dấu các lớp mà user đã đăng ký
                foreach (var item in data)
                {
                    if (registeredClassIds.Contains(item.ClassId))
                    {
                        item.IsRegisteredByUser = true;
                    }
                }
            }
            catch (Exception)
            {
                // On failure data stays empty and the view still renders, showing this message
                // instead of an error page.
                ViewBag.ErrorMessage = "Không thể tải danh sách lớp học.";
            }

            return View(data);
        }
    }
}
