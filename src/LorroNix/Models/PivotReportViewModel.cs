using System;
using System.Collections.Generic;

namespace LorroNix.Models
{
    // Báo cáo tổng hợp: cột là các lớp, dòng là người tham dự
    public class PivotReportViewModel
    {
        public List<CLASS> Columns { get; set; }
        public List<PivotRow> Rows { get; set; }
    }

    public class PivotRow
    {
        public USER UserInfo { get; set; }
        // Trạng thái của người dùng tại từng lớp, theo ClassId
        public Dictionary<int, ActivityStatus> ActivityStatuses { get; set; }
    }

    public class ActivityStatus
    {
        public bool IsRegistered { get; set; }
        public bool IsCheckedIn { get; set; }
        public DateTime? CheckinTime { get; set; }
    }
}
