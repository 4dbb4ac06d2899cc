using System;
using System.Collections.Generic;
using System.Web;

namespace LorroNix.Models
{
    // View Model tổng hợp để truyền sang View
    public class ScheduleViewModel
    {
        public List<CLASS> AllClasses { get; set; }
        public string UserRole { get; set; }

        // Danh sách trạng thái của từng khung giờ trong ngày (đã đăng ký chưa)
        public List<TimeSlot> TimeSlotsStatus { get; set; }

        public ScheduleViewModel()
        {
            AllClasses = new List<CLASS>();
            TimeSlotsStatus = new List<TimeSlot>();
        }
    }

    public class TimeSlot
    {
        public string Type { get; set; }
        public int GroupClass { get; set; }
        public string Status { get; set; }
        public string TimeStart { get; set; }
    }
}
