/*
 * Renders an event timetable as a five-column CSS grid: one time column and one column per class
 * type, where each grid row stands for five minutes from 08:00 and row 1 holds the headers.
 * Execute turns each class's start and end into a row and span through GetGridRow and GetGridSpan.
 * It merges classes of one type that share the same start and end into a single card, and marks
 * cards as registered or conflicting using the class ids in ViewBag.RegisteredClassIds. Card data
 * and the full class list are emitted as JSON for the page script, which fills a popup and points
 * its form at the Register or Cancel action. The 08:00 start and the 30-minute label height also
 * appear in that script's time-line code, so a change to the grid has to be made in both places.
 */
namespace ASP
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using LorroNix.Models;
    using System.Web.WebPages.Html;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json.Serialization;
    
    /// <summary>
    /// Links the class to the view path it renders. The model is the whole class list, which
    /// Execute enumerates several times.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Home/Index - Copy (2).cshtml")]
    public class _Page_Views_Home_index___copy__2__cshtml : System.Web.Mvc.WebViewPage<IEnumerable<LorroNix.Models.CLASS>>
    {
        
        /// <summary>
        /// Tính toán dòng trên lưới CSS Grid dựa trên giờ
        /// Lưu ý: Grid Row 1 là Header, nên dữ liệu bắt đầu từ Row 2
        /// 08:00 -> Row 2
        /// Mỗi 5 phút = 1 dòng
        /// </summary>
        public int GetGridRow(DateTime time)
        {
            // Giả sử giờ bắt đầu là 8:00 AM
            var startOfDay = new DateTime(time.Year, time.Month, time.Day, 8, 0, 0);
            // The offset is measured from 08:00 on the same calendar day as time, so only the time
            // of day counts; times before 08:00 give a negative difference.
            var diff = time - startOfDay;
            // Each five-minute step is one row, and +2 skips the header in row 1. For 09:30 the
            // difference is 90 minutes, 90 / 5 = 18, giving row 20. Floor rounds toward minus
            // infinity, so 07:55 gives -1 + 2 = 1 and 07:50 gives 0; the caller drops both with
            // its gridRow < 2 check.
            return (int)Math.Floor(diff.TotalMinutes / 5) + 2; // +2 để bù lại Row Header của grid CSS
        }
    
        /// <summary>
        /// Tính toán chiều cao (số dòng chiếm)
        /// </summary>
        public int GetGridSpan(DateTime start, DateTime end)
        {
            // A class whose end equals its start yields zero here, and an end before the start
            // yields a negative count of minutes.
            var duration = (end - start).TotalMinutes;
            // Ceiling makes any partial five-minute block take a whole row. A 45-minute class
            // spans 9 rows, and a 42-minute class (8.4 blocks) also spans 9. A zero-length class
            // gives 0.
            return (int)Math.Ceiling(duration / 5);
        }
        public _Page_Views_Home_index___copy__2__cshtml()
        {
        }
        /// <summary>
        /// Returns the running application object typed as global_asax; the explicit cast throws if
        /// the application instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the page top to bottom in this order: layout settings, inline styles, header row,
        /// time labels, event cards, popup markup, and finally the Scripts section that the layout
        /// renders.
        /// </summary>
        public override void Execute()
        {
    // Cấu hình Layout
    ViewBag.Title = "Lịch trình Open Day";
    Layout = "~/Views/Shared/_MobileLayout.cshtml";

    // Lấy danh sách ID lớp đã đăng ký từ ViewBag (Controller phải truyền vào)
    var registeredIds = ViewBag.RegisteredClassIds as List<int> ?? new List<int>();

    // These classes span every type, so a registration in one column can grey out overlapping
    // cards in the other columns. If RegisteredClassIds is missing or not a List<int>, the
    // fallback on the previous line leaves the list empty and no card is marked.
    var registeredClasses = Model.Where(x => registeredIds.Contains(x.ClassId)).ToList();
    var now = DateTime.Now;
    // Only the hour and minute of this value are printed in the time column. The fixed year and
    // month and the current day number therefore do not affect the labels, which start at 08:00.
    var startOfDay = new DateTime(2025, 12, now.Day, 8, 0, 0);

WriteLiteral("\r\n\r\n");

// The column template is a 50px time column followed by four equal content columns, in the same
// order as the header cells and the ColIndex values in colMap. The row template is a 50px header
// plus 114 rows, which is five-minute rows from 08:00 up to 17:30.
WriteLiteral("\r\n<style>\r\n    /* --- GRID 5 CỘT --- */\r\n    .schedule-grid {\r\n        display: grid;\r\n        /* Cột 1 (Time) + 4 Cột nội dung chia đều */\r\n        grid-template-columns: 50px repeat(4, 1fr);\r\n        grid-template-rows: 50px repeat(114, minmax(10px, auto));\r\n        gap: 1px;\r\n        background-color: #E6E7E8;\r\n        border: 2px solid #E6E7E8;\r\n    }\r\n\r\n    /* Các style cơ bản giữ nguyên */\r\n    .time-slot {\r\n        background-color: #ffffff;\r\n        color: #6D6E71;\r\n        font-size: 0.75rem;\r\n        font-weight: 600;\r\n        display: flex;\r\n        align-items: flex-start;\r\n        justify-content: center;\r\n        padding-top: 4px;\r\n        border-right: 1px solid #E6E7E8;\r\n        border-bottom: 1px dashed #eee;\r\n    }\r\n\r\n    .grid-header {\r\n        background-color: #004494;\r\n        color: white;\r\n        font-weight: bold;\r\n        display: flex;\r\n        align-items: center;\r\n        justify-content: center;\r\n        font-family: 'EB Garamond', serif;\r\n        font-size: 0.85rem; /* Giảm font xíu để vừa 5 cột */\r\n        text-transform: uppercase;\r\n        text-align: center;\r\n        line-height: 1.2;\r\n        padding: 2px;\r\n    }\r\n\r\n    .event-card {\r\n        margin: 1px;\r\n        padding: 2px 4px;\r\n        border-radius: 4px;\r\n        font-size: 0.75rem; /* Giảm font chữ nội dung */\r\n        display: flex;\r\n        flex-direction: column;\r\n        justify-content: center;\r\n        align-items: center;\r\n        text-align: center;\r\n        cursor: pointer;\r\n        transition: transform 0.1s, box-shadow 0.1s;\r\n        box-shadow: 0 1px 2px rgba(0,0,0,0.1);\r\n        overflow: hidden;\r\n        line-height: 1.2;\r\n    }\r\n\r\n        .event-card:hover {\r\n            transform: scale(1.02);\r\n            box-shadow: 0 4px 6px rgba(0,0,0,0.15);\r\n            z-index: 30 !important;\r\n        }\r\n\r\n    /* --- MÀU SẮC CÁC LOẠI LỚP --- */\r\n    /* ID 1: Hội thảo (Xanh nhạt) */\r\n    .bg-seminar {\r\n        background-color: #CEECF5;\r\n        color: #004494;\r\n        border-left: 3px solid #004494;\r\n    }\r\n    /* ID 4: Tọa đàm (Xám nhạt / Màu mới) */\r\n    .bg-talk {\r\n        background-color: #F3F4F6;\r\n        color: #004494;\r\n        border-left: 3px solid #FFC425;\r\n    }\r\n    /* ID 2: Học trải nghiệm (Vàng) */\r\n    .bg-demo-generic {\r\n        background-color: #FFC425;\r\n        color: #004494;\r\n        border-left: 3px solid #ffffff;\r\n    }\r\n    /* ID 3: Workshop (Trắng) */\r\n    .bg-workshop {\r\n        background-color: #ffffff;\r\n        color: #6D6E71;\r\n        border-left: 3px solid #FFC425;\r\n    }\r\n\r\n    .bg-registered {\r\n        background-color: #004494 !important;\r\n        color: white !important;\r\n        border-left: 3px solid #FFC425 !important;\r\n        z-index: 20;\r\n        position: relative;\r\n    }\r\n\r\n    .bg-conflict {\r\n        background-color: #E5E7EB !important;\r\n        color: #9CA3AF !important;\r\n        border-left: 3px solid #9CA3AF !important;\r\n        cursor: not-allowed !important;\r\n        pointer-events: none;\r\n        opacity: 0.7;\r\n        z-index: 1;\r\n    }\r\n\r\n    .modal-overlay {\r\n        background-color: rgba(0, 0, 0, 0.6);\r\n        backdrop-filter: blur(2px);\r\n    }\r\n\r\n    /* List chọn lớp */\r\n    .class-option-card {\r\n        border: 1px solid #e5e7eb;\r\n        border-radius: 8px;\r\n        padding: 10px;\r\n        margin-bottom: 8px;\r\n        cursor: pointer;\r\n        transition: all 0.2s;\r\n        display: flex;\r\n        align-items: center;\r\n    }\r\n\r\n        .class-option-card:hover {\r\n            border-color: #004494;\r\n            background-color: #f0f9ff;\r\n        }\r\n\r\n        .class-option-card.selected {\r\n            border-color: #004494;\r\n            background-color: #e0f2fe;\r\n        }\r\n\r\n    .radio-circle {\r\n        height: 20px;\r\n        width: 20px;\r\n        border-radius: 50%;\r\n        border: 2px solid #9ca3af;\r\n        margin-right: 12px;\r\n        flex-shrink: 0;\r\n        display: flex;\r\n        align-items: center;\r\n        justify-content: center;\r\n    }\r\n\r\n    .selected .radio-circle {\r\n        border-color: #004494;\r\n    }\r\n\r\n        .selected .radio-circle::after {\r\n            content: '';\r\n            width: 10px;\r\n            height: 10px;\r\n            background: #004494;\r\n            border-radius: 50%;\r\n        }\r\n</style>\r\n\r\n");

// currentTimeLine starts hidden and absolutely positioned inside the grid; updateTimeLine in the
// script shows it and sets its top. The header cells fill row 1, which is why data rows start at
// 2.
WriteLiteral("<div class=\"px-2 py-4 max-w-full mx-auto\">\r\n    <h2 class=\"text-3xl font-bold text-primary font-garamond mb-6 text-center\">LỊCH TRÌNH SỰ KIỆN</h2>\r\n\r\n    <div class=\"schedule-grid rounded-lg overflow-hidden shadow-lg relative\" id=\"scheduleContainer\">\r\n\r\n        <div id=\"currentTimeLine\" class=\"absolute w-full z-20 pointer-events-none hidden\" style=\"border-top: 2px solid #FFC425; left: 0;\">\r\n            <div class=\"absolute -top-3 left-0 bg-secondary text-primary text-[10px] font-bold px-1 rounded shadow-sm\"><span id=\"currentTimeLabel\"></span></div>\r\n        </div>\r\n\r\n        <div class=\"grid-header\" style=\"grid-row: 1; grid-column: 1;\">TIME</div>\r\n        <div class=\"grid-header\" style=\"grid-row: 1; grid-column: 2;\">HỘI THẢO</div>\r\n        <div class=\"grid-header\" style=\"grid-row: 1; grid-column: 3;\">TỌA ĐÀM</div>\r\n        <div class=\"grid-header\" style=\"grid-row: 1; grid-column: 4;\">HỌC TRẢI NGHIỆM</div>\r\n        <div class=\"grid-header\" style=\"grid-row: 1; grid-column: 5;\">WORKSHOP</div>\r\n\r\n");

            // --- TIME SLOTS (8:00 - 17:00, mỗi 30 phút) ---
            for (int i = 0; i < 19; i++)
            {
                // Slot i starts i × 30 minutes after 08:00, so the 19 labels read 08:00 through
                // 17:00, and the last one covers up to 17:30.
                var slotTime = startOfDay.AddMinutes(i * 30);
                // A 30-minute slot equals six five-minute rows, so slot i starts at row 6i + 2 and
                // spans 6. Slot 0 covers rows 2–7, and slot 18 covers rows 110–115, the last of
                // the 114 data rows.
                var rowIndex = (i * 6) + 2;
WriteLiteral("            <div class=\"time-slot\" style=\"grid-row: ");
                Write(rowIndex);
WriteLiteral(" / span 6; grid-column: 1;\">\r\n                ");
                Write(slotTime.ToString("HH:mm"));
WriteLiteral("\r\n            </div>\r\n");
            }

WriteLiteral("\r\n");

            // --- EVENTS RENDERING ---
            var colMap = new List<dynamic>
            {
                new { TypeId = 1, ColIndex = 2, BaseClass = "bg-seminar", Label = "HỘI THẢO" },
                new { TypeId = 4, ColIndex = 3, BaseClass = "bg-talk", Label = "TỌA ĐÀM" },
                new { TypeId = 2, ColIndex = 4, BaseClass = "bg-demo-generic", Label = "HỌC TRẢI NGHIỆM" },
                new { TypeId = 3, ColIndex = 5, BaseClass = "bg-workshop", Label = "WORKSHOP" }
            };

WriteLiteral("\r\n\r\n");

            // Each entry ties a ClassTypeId to a grid column, a colour class and a header label. A
            // class whose type id is not listed here is never drawn as a card.
            foreach (var col in colMap)
            {
                // The dynamic map values are copied into typed locals so the filtering,
                // comparisons and writes below work on static types rather than dynamic dispatch.
                int typeId = col.TypeId;
                int colIndex = col.ColIndex;
                string baseClass = col.BaseClass;
                string label = col.Label;

                // Lọc lớp theo loại cột này
                var classesInType = Model.Where(x => x.ClassTypeId == typeId);

                // Gom nhóm
                var groupedByTime = classesInType.GroupBy(x => new { x.StartTime, x.EndTime });

                // Classes of this type with exactly the same start and end form one group and
                // become one card. Two classes at 09:00–09:45 make one card, while 09:00–09:45 and
                // 09:00–10:00 make two cards that share grid cells in the same column.
                foreach (var group in groupedByTime)
                {
                    // Tính toán vị trí lưới
                    var gridRow = GetGridRow(group.Key.StartTime);
                    // The row check after this skips groups that start before 08:00 (row below 2)
                    // or after row 116, which is 570 minutes, or 17:30. Only the start row is
                    // tested, not the span.
                    var gridSpan = GetGridSpan(group.Key.StartTime, group.Key.EndTime);

                    // Bỏ qua nếu nằm ngoài giờ hiển thị
                    if (gridRow < 2 || gridRow > 116) continue;

                    // KIỂM TRA XEM SLOT NÀY CÓ ĐĂNG KÝ KHÔNG?
                    var registeredClass = group.FirstOrDefault(x => registeredIds.Contains(x.ClassId));

                    // A group with a registered class is drawn as that one class, showing its own
                    // name and times, and a click opens the detail popup; the other classes in the
                    // slot are not listed. If several are registered, the first in model order is
                    // used.
                    if (registeredClass != null)
                    {
                        // --- RENDER THẺ "ĐÃ ĐĂNG KÝ" ---
WriteLiteral("                    <div class=\"event-card bg-registered\" style=\"grid-row: ");
                        Write(gridRow);
WriteLiteral(" / span ");
                        Write(gridSpan);
WriteLiteral("; grid-column: ");
                        Write(colIndex);
WriteLiteral(";\"\r\n                         onclick=\"openPopupDetail(");
                        Write(registeredClass.ClassId);
WriteLiteral(")\">\r\n                        <div class=\"font-bold uppercase leading-tight\">");
                        Write(registeredClass.ClassName);
WriteLiteral("</div>\r\n                        <div class=\"text-xs mt-1 opacity-80\">");
                        Write(registeredClass.StartTime.ToString("HH:mm"));
WriteLiteral(" - ");
                        Write(registeredClass.EndTime.ToString("HH:mm"));
WriteLiteral("</div>\r\n                        <div class=\"mt-1 px-2 py-0.5 bg-yellow-400 text-primary font-bold text-[10px] rounded-full\">Đã đăng ký</div>\r\n                    </div>\r\n");
                    }
                    else
                    {
                        // Nếu trùng giờ với lớp đã đăng ký cùng loại cột -> Bỏ qua (thẻ đã đăng ký đã chiếm chỗ)
                        bool isConflict = registeredClasses.Any(reg => reg.StartTime < group.Key.EndTime && reg.EndTime > group.Key.StartTime);
                        // Overlap is strict at both ends. A registered 09:00–09:45 class conflicts
                        // with 09:30–10:15, but not with 09:45–10:30, which starts exactly when it
                        // ends.
                        if (isConflict)
                        {
                            // Only the first overlapping registered class is checked. When it has
                            // this column's type, the group is skipped because the registered card
                            // already fills that space; otherwise the group is drawn greyed out
                            // with no click.
                            var regClass = registeredClasses.FirstOrDefault(reg => reg.StartTime < group.Key.EndTime && reg.EndTime > group.Key.StartTime);
                            if (regClass != null && regClass.ClassTypeId == typeId) continue;
                        }

                        // The group's classes go into the card's data-classes attribute for
                        // openPopupDemo. Registered is fixed at false because a group holding a
                        // registered class took the branch above. The attribute uses single
                        // quotes, so each apostrophe becomes its HTML entity; the browser decodes
                        // it back before jQuery parses the JSON.
                        var json = Newtonsoft.Json.JsonConvert.SerializeObject(group.Select(x => new {
                            ClassId = x.ClassId,
                            ClassName = x.ClassName,
                            LecturerName = x.LecturerName,
                            RoomNumber = x.RoomNumber,
                            Capacity = x.Capacity,
                            Registered = false
                        })).Replace("'", "&#39;");

                        // A conflicting card gets the grey class, whose pointer-events: none
                        // blocks clicks, and an empty onclick. Every other card calls
                        // openPopupDemo and passes the slot's time range as the popup title.
                        var bgClass = isConflict ? "bg-conflict" : baseClass;
                        var clickAction = isConflict ? "" : $"openPopupDemo(this, '{group.Key.StartTime.ToString("HH:mm")} - {group.Key.EndTime.ToString("HH:mm")}')";

                        // A single class shows its own name. A group shows the column label with a
                        // count instead, so three classes display "(3 chủ đề)" with a "Chọn lớp"
                        // hint below.
                        var displayTitle = group.Count() == 1 ? group.First().ClassName : label;
                        var displaySub = group.Count() == 1 ? "" : $"({group.Count()} chủ đề)";

WriteLiteral("                    <div class=\"event-card ");
                        Write(bgClass);
WriteLiteral("\" style=\"grid-row: ");
                        Write(gridRow);
WriteLiteral(" / span ");
                        Write(gridSpan);
WriteLiteral("; grid-column: ");
                        Write(colIndex);
WriteLiteral(";\"\r\n                         data-classes='");
                        // Html.Raw stops Write from HTML-encoding the JSON a second time; the
                        // apostrophe replacement done earlier is what keeps the single-quoted
                        // attribute intact.
                        Write(Html.Raw(json));
WriteLiteral("' onclick=\"");
                        Write(clickAction);
WriteLiteral("\">\r\n                        <div class=\"font-bold uppercase leading-tight text-xs md:text-sm\">");
                        Write(displayTitle);
WriteLiteral("</div>\r\n                        <div class=\"text-[10px] mt-0.5\">");
                        Write(group.Key.StartTime.ToString("HH:mm"));
WriteLiteral(" - ");
                        Write(group.Key.EndTime.ToString("HH:mm"));
WriteLiteral("</div>\r\n\r\n");

                        // The conflict label takes precedence, so a conflicting card that groups
                        // several classes shows "Trùng lịch" without the count or the choice hint.
                        if (isConflict)
                        {
WriteLiteral("                            <div class=\"mt-1 text-[10px] italic\">Trùng lịch</div>\r\n");
                        }
                        else if (group.Count() > 1)
                        {
WriteLiteral("                            <div class=\"text-[10px] font-medium mt-0.5\">");
                            Write(displaySub);
WriteLiteral("</div>\r\n");
WriteLiteral("                            <div class=\"mt-1 text-[9px] bg-white/40 px-1 py-0.5 rounded\">Chọn lớp ▼</div>\r\n");
                        }
WriteLiteral("                    </div>\r\n");
                    }
                }
            }

WriteLiteral("    </div>\r\n</div>\r\n\r\n");

// The popup starts hidden and scaled down; showModal and closePopup toggle those classes. The form
// has no action until updatePopupUI sets one and fills the hidden classId field with the chosen
// class.
WriteLiteral("\r\n<div id=\"classPopup\" class=\"modal-overlay fixed inset-0 z-50 hidden flex items-center justify-center p-4\">\r\n    <div class=\"bg-white rounded-xl shadow-2xl w-full max-w-md overflow-hidden transform transition-all scale-95 opacity-0 flex flex-col max-h-[90vh]\" id=\"popupContent\">\r\n        <div class=\"bg-primary p-4 flex justify-between items-center flex-shrink-0\">\r\n            <h3 id=\"popupTitle\" class=\"text-xl font-bold text-white font-garamond\">Chi tiết lớp học</h3>\r\n            <button onclick=\"closePopup()\" class=\"text-white hover:text-secondary\"><i data-lucide=\"x\" class=\"w-6 h-6\"></i></button>\r\n        </div>\r\n        <div class=\"p-6 overflow-y-auto\">\r\n            <div id=\"demoSelectArea\" class=\"hidden mb-6\">\r\n                <label class=\"block text-sm font-bold text-primary mb-3 uppercase tracking-wide\">Chọn hoạt động:</label>\r\n                <div id=\"demoListContainer\" class=\"space-y-2\"></div>\r\n            </div>\r\n            <div id=\"classInfoArea\" class=\"space-y-4 border-t pt-4 border-gray-100\">\r\n                <h4 id=\"className\" class=\"text-xl font-bold text-primary leading-tight\">Tên lớp học</h4>\r\n                <div class=\"grid grid-cols-2 gap-4 text-sm\">\r\n                    <div class=\"flex items-center text-darkneutral\"><i data-lucide=\"clock\" class=\"w-4 h-4 mr-2 text-secondary\"></i><span id=\"classTime\">00:00 - 00:00</span></div>\r\n                    <div class=\"flex items-center text-darkneutral\"><i data-lucide=\"users\" class=\"w-4 h-4 mr-2 text-secondary\"></i><span id=\"classCapacity\">0/0</span></div>\r\n                    <div class=\"col-span-2 flex items-center text-darkneutral\"><i data-lucide=\"map-pin\" class=\"w-4 h-4 mr-2 text-secondary\"></i><span id=\"classRoom\" class=\"font-medium\">Phòng: N/A</span></div>\r\n                    <div class=\"col-span-2 flex items-center text-darkneutral\"><i data-lucide=\"user\" class=\"w-4 h-4 mr-2 text-secondary\"></i><span id=\"classLecturer\" class=\"italic\">Giảng viên: N/A</span></div>\r\n                </div>\r\n                <div class=\"text-sm text-gray-600 p-4 bg-gray-50 rounded-lg italic\" id=\"classDesc\">Mô tả lớp học...</div>\r\n            </div>\r\n        </div>\r\n        <div class=\"p-4 border-t border-gray-200 bg-gray-50 flex gap-3 flex-shrink-0\">\r\n            <button onclick=\"closePopup()\" class=\"flex-1 px-4 py-3 border border-gray-300 text-gray-700 rounded-lg hover:bg-white font-medium\">Đóng</button>\r\n            <form id=\"popupForm\" method=\"post\" class=\"flex-1\">\r\n                ");
            // The token sits inside popupForm, so both the register and the cancel posts carry it.
            Write(Html.AntiForgeryToken());
WriteLiteral("\r\n                <input type=\"hidden\" name=\"classId\" id=\"formClassId\" value=\"\" />\r\n                <button type=\"submit\" id=\"btnAction\" class=\"w-full px-4 py-3 rounded-lg font-bold text-white shadow-md transition transform active:scale-95\">Đăng ký</button>\r\n            </form>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");

// The script goes into the Scripts section so the layout emits it wherever it renders that
// section. The script calls jQuery and lucide, which must already be on the page.
DefineSection("Scripts", () => {
WriteLiteral("\r\n    <script>\r\n        var allClassData = ");

                                                          // allClassData holds every class in the model, not
                                                          // only those drawn, and both popups look classes up
                                                          // here by ClassId. Registered is computed per class
                                                          // from the same id list. EscapeHtml makes the
                                                          // serializer escape characters such as < and >
                                                          // inside strings, so a name containing a closing
                                                          // script tag cannot end the block. The ISO dates
                                                          // carry no offset, so the browser reads them as
                                                          // local time.
                                                          Write(Html.Raw(JsonConvert.SerializeObject(Model.Select(x => new {
                                                              ClassId = x.ClassId,
                                                              ClassName = x.ClassName,
                                                              RoomNumber = x.RoomNumber,
                                                              Capacity = x.Capacity,
                                                              Description = x.Description,
                                                              LecturerName = x.LecturerName,
                                                              StartTimeStr = x.StartTime.ToString("HH:mm"),
                                                              EndTimeStr = x.EndTime.ToString("HH:mm"),
                                                              StartDateISO = x.StartTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                                                              EndDateISO = x.EndTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                                                              Registered = registeredIds.Contains(x.ClassId)
                                                          }), new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml })));

// updateTimeLine shows the line only between 0 and 570 minutes after 08:00. It places the line
// inside the matching half-hour label: at 10:15 the offset is 135 minutes, which is slot 4, and
// the line sits 15/30, halfway down that label. At exactly 17:30 the slot index is 19, past the 19
// labels, so the line shows but is not moved. openPopupDemo preselects the first option and loads
// its details. selectClassOption clears the selection on every option card before marking the
// clicked one.
WriteLiteral(";\r\n\r\n        function updateTimeLine() {\r\n            var now = new Date();\r\n            var startHour = 8; var startMinute = 0;\r\n            var diffMinutes = (now.getHours() * 60 + now.getMinutes()) - (startHour * 60 + startMinute);\r\n\r\n            if (diffMinutes >= 0 && diffMinutes <= 570) {\r\n                $('#currentTimeLine').removeClass('hidden');\r\n                var minutes = now.getMinutes();\r\n                $('#currentTimeLabel').text(now.getHours() + \":\" + (minutes < 10 ? '0' : '') + minutes);\r\n\r\n                var slotIndex = Math.floor(diffMinutes / 30);\r\n                var $slots = $('.time-slot');\r\n\r\n                if ($slots.length > slotIndex) {\r\n                    var $currentSlot = $slots.eq(slotIndex);\r\n                    var slotTop = $currentSlot[0].offsetTop;\r\n                    var slotHeight = $currentSlot.outerHeight();\r\n                    var minutesInSlot = diffMinutes % 30;\r\n                    var topPos = slotTop + (slotHeight * (minutesInSlot / 30));\r\n                    $('#currentTimeLine').css('top', topPos + 'px');\r\n                }\r\n            } else {\r\n                $('#currentTimeLine').addClass('hidden');\r\n            }\r\n        }\r\n\r\n        function openPopupDetail(classId) {\r\n            var cls = allClassData.find(function(c) { return c.ClassId === classId; });\r\n            if (!cls) return;\r\n            $('#demoSelectArea').addClass('hidden');\r\n            $('#popupTitle').text(\"Thông tin chi tiết\");\r\n            updatePopupUI(cls);\r\n            showModal();\r\n        }\r\n\r\n        function openPopupDemo(element, timeStr) {\r\n            var classes = $(element).data('classes');\r\n            if (!classes || classes.length === 0) return;\r\n\r\n            $('#demoSelectArea').removeClass('hidden');\r\n            $('#popupTitle').text(\"Đăng ký (\" + timeStr + \")\");\r\n\r\n            var $container = $('#demoListContainer');\r\n            $container.empty();\r\n\r\n            classes.forEach(function(c, index) {\r\n                var selectedClass = index === 0 ? 'selected' : '';\r\n                var html = '<div class=\"class-option-card ' + selectedClass + '\" onclick=\"selectClassOption(this, ' + c.ClassId + ')\">' +\r\n                           '<div class=\"radio-circle\"></div>' +\r\n                           '<div class=\"flex-1\">' +\r\n                           '<div class=\"font-bold text-sm text-primary\">' + c.ClassName + '</div>' +\r\n                           '<div class=\"text-xs text-gray-500\">' + (c.LecturerName || 'Giảng viên: TBA') + ' - ' + (c.RoomNumber || 'Phòng: TBA') + '</div>' +\r\n                           '</div></div>';\r\n                $container.append(html);\r\n            });\r\n\r\n            onDemoClassChange(classes[0].ClassId);\r\n            showModal();\r\n        }\r\n\r\n        function selectClassOption(element, classId) {\r\n            $('.class-option-card').removeClass('selected');\r\n            $(element).addClass('selected');\r\n            onDemoClassChange(classId);\r\n        }\r\n\r\n        function onDemoClassChange(classId) {\r\n            var cls = allClassData.find(function(c) { return c.ClassId === classId; });\r\n            if (cls) updatePopupUI(cls);\r\n        }\r\n\r\n        function updatePopupUI(cls) {\r\n            $('#className').text(cls.ClassName);\r\n            $('#classTime').text(cls.StartTimeStr + ' - ' + cls.EndTimeStr);\r\n            $('#classRoom').text(\"Phòng: \" + (cls.RoomNumber || \"TBA\"));\r\n            $('#classLecturer').text(\"Giảng viên: \" + (cls.LecturerName || \"TBA\"));\r\n            $('#classCapacity').text(\"Sức chứa: \" + (cls.Capacity || \"N/A\"));\r\n            $('#classDesc').text(cls.Description || \"Chưa có mô tả chi tiết.\");\r\n            $('#formClassId').val(cls.ClassId);\r\n\r\n            var $btn = $('#btnAction');\r\n            var $form = $('#popupForm');\r\n            var now = new Date();\r\n            var startTime = new Date(cls.StartDateISO);\r\n            var endTime = new Date(cls.EndDateISO);\r\n\r\n            $btn.prop('disabled', false).removeClass('cursor-not-allowed opacity-50 bg-gray-400 text-white bg-primary hover:bg-blue-800 bg-secondary text-primary hover:bg-yellow-400');\r\n            $form.removeAttr('onsubmit');\r\n\r\n            if (now >= endTime) {\r\n                $btn.text(\"Đã kết thúc\").addClass('bg-gray-400 text-white cursor-not-allowed opacity-50').prop('disabled', true);\r\n                $form.attr('onsubmit', \"return false;\");\r\n            } else if (now >= startTime && now < endTime) {\r\n                $btn.text(\"Đăng ký trực tiếp tại lớp học\").addClass('bg-secondary text-primary font-bold cursor-not-allowed').prop('disabled', true);\r\n                $form.attr('onsubmit', \"return false;\");\r\n            } else {\r\n                if (cls.Registered) {\r\n                    $btn.text(\"Hủy đăng ký\").addClass('bg-secondary text-primary hover:bg-yellow-400');\r\n                    $form.attr('action', '");

                               // updatePopupUI first strips every state class and the onsubmit
                               // handler, so reusing the popup for another class never keeps the
                               // previous button look. It then picks one of three states. Ended
                               // and running classes get a disabled button and a submit that
                               // returns false. Only a class that has not started sets the form
                               // action; this Cancel URL is resolved at render time and applies
                               // when the visitor already holds a registration.
                               Write(Url.Action("Cancel", "Registration"));

WriteLiteral("');\r\n                    $form.attr('onsubmit', \"return confirm('Bạn có chắc chắn muốn hủy đăng ký lớp này?');\");\r\n                } else {\r\n                    $btn.text(\"Đăng ký ngay\").addClass('bg-primary text-white hover:bg-blue-800');\r\n                    $form.attr('action', '");

                               // Unregistered classes that have not started post to the Register
                               // action. The form's classId field was already set from the
                               // selected class at the top of updatePopupUI.
                               Write(Url.Action("Register", "Registration"));

// showModal removes hidden first and changes scale and opacity 10 ms later, so the transition runs
// from the hidden state. closePopup reverses this and hides the overlay after 200 ms, letting the
// animation finish. The time line is refreshed once at load and then every 60 seconds. A click on
// the overlay itself, not inside the card, closes the popup.
WriteLiteral("');\r\n                }\r\n            }\r\n        }\r\n\r\n        function showModal() { $('#classPopup').removeClass('hidden'); setTimeout(function() { $('#popupContent').removeClass('scale-95 opacity-0').addClass('scale-100 opacity-100'); }, 10); }\r\n        function closePopup() { $('#popupContent').removeClass('scale-100 opacity-100').addClass('scale-95 opacity-0'); setTimeout(function() { $('#classPopup').addClass('hidden'); }, 200); }\r\n\r\n        $(document).ready(function() {\r\n            lucide.createIcons();\r\n            updateTimeLine();\r\n            setInterval(updateTimeLine, 60000);\r\n            $('#classPopup').on('click', function(e) { if (e.target === this) closePopup(); });\r\n        });\r\n    </script>\r\n");
});

        }
    }
}
#pragma warning restore 1591
