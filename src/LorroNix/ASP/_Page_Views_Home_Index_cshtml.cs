namespace ASP {
    #line 1 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Collections.Generic;
    
    #line 1 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 1 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
    
    #line default
    #line hidden
    
    #line 1 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
    using Microsoft.CSharp.RuntimeBinder;
    
    #line default
    #line hidden
    
    #line 3 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
    using LorroNix.Models;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;


    #line 1 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Home/Index.cshtml")]
    public class _Page_Views_Home_Index_cshtml : System.Web.Mvc.WebViewPage<IEnumerable<CLASS>> {
        
        
        #line 185 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
        
        public class TimeSlotDef
        {
            public string Label { get; set; }
            public TimeSpan Start { get; set; }
            public TimeSpan End { get; set; }
        }
        
        #line default
        #line hidden
        
        #line 133 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
 
    // Hàm xác định lớp đã KẾT THÚC logic (Đã diễn ra được 50% thời gian hoặc 15p)
    public bool ShouldHideClass(CLASS item, DateTime now) {
        // 1. Lấy thông tin thời gian lớp
        DateTime classStart = item.StartTime;
        DateTime classEnd = item.EndTime;

        // 2. Logic kiểm tra: Nếu chưa đến giờ bắt đầu -> Luôn hiện
        if (now < classStart) return false;

        double minutesPassed = (now - classStart).TotalMinutes;
        double totalDurationMinutes = (classEnd - classStart).TotalMinutes;

        // 3. Phân loại: Lớp lớn (999) hay Lớp nhỏ
        if (item.Capacity < 999) {
            // Lớp nhỏ: Ẩn nếu đã qua quá 15 phút từ giờ bắt đầu
            return minutesPassed > 15;
        } else {
            // Lớp lớn: Ẩn nếu đã qua 50% thời gian diễn ra
            return minutesPassed > (totalDurationMinutes * 0.5);
        }
    }
    
        #line default
        #line hidden
        
        #line 159 "D:\\SourceCode\\VS_WEB\\LorroNix\\LorroNix\\Views\\Home\\Index.cshtml"
 
    public bool IsTimeConflict(CLASS item, List<CLASS> myClasses) {
        foreach (var myClass in myClasses) {
            if (item.ClassId == myClass.ClassId) continue;
            if (item.StartTime < myClass.EndTime && item.EndTime > myClass.StartTime)
                return true;
        }
        return false;
    }
    
        #line default
        #line hidden
        
        public _Page_Views_Home_Index_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 1 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
  
    ViewBag.Title = "Lịch trình Open Day";
    Layout = "~/Views/Shared/_MobileLayout.cshtml";

    // --- XỬ LÝ KIỂU DỮ LIỆU NULL ĐỂ TRÁNH CRASH ---
    // 1. Chuyển đổi thủ công sang List<int>. Nếu Null thì gán danh sách rỗng.
    var registeredIds = ViewBag.RegisteredClassIds as List<int> ?? new List<int>();
    var checkedInIds = ViewBag.CheckedInClassIds as List<int> ?? new List<int>();

    // 2. Lấy danh sách chi tiết các LỚP ĐÃ ĐĂNG KÝ (Để check trùng lịch)
    var registeredClasses = ViewBag.RegisteredClasses as List<CLASS> ?? new List<CLASS>();

    // 3. Nhận giờ mô phỏng
    DateTime simulatedNow = DateTime.Now;

    string currentUserType = ViewBag.UserType as string ?? "all";

    // 4. Lấy tên hiển thị cho Type chỉ để hiển thị thông báo (Nếu cần)
    string userTypeName = ViewBag.UserTypeName as string ?? "Khách";
    
        #line default
        #line hidden
WriteLiteral("\r\n\r\n");




WriteLiteral("\r\n");

            
            #line 75 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
  
    var timeSlots = new List<TimeSlotDef> {
        new TimeSlotDef { Label = "08:30 - 09:45", Start = new TimeSpan(8, 30, 0), End = new TimeSpan(9, 45, 0) },
        new TimeSlotDef { Label = "09:45 - 11:30", Start = new TimeSpan(9, 45, 0), End = new TimeSpan(11, 30, 0) },
        new TimeSlotDef { Label = "11:30 - 12:30", Start = new TimeSpan(11, 30, 0), End = new TimeSpan(12, 30, 0) },
        new TimeSlotDef { Label = "12:30 - 13:15", Start = new TimeSpan(12, 30, 0), End = new TimeSpan(13, 15, 0) },
        new TimeSlotDef { Label = "13:15 - 14:15", Start = new TimeSpan(13, 15, 0), End = new TimeSpan(14, 15, 0) },
        new TimeSlotDef { Label = "14:15 - 15:50", Start = new TimeSpan(14, 15, 0), End = new TimeSpan(15, 50, 0) },
        new TimeSlotDef { Label = "15:50 - 16:45", Start = new TimeSpan(15, 50, 0), End = new TimeSpan(16, 45, 0) }
    };

    // Định nghĩa 4 cột theo ClassTypeId
    var columns = new List<dynamic> {
        new { TypeId = 1, Label = "HỘI THẢO", Class = "bg-seminar" }, // Giữ số 1 cho Hội thảo
        new { TypeId = 4, Label = "TỌA ĐÀM", Class = "bg-talk" },    // Giữ số 4 cho Tọa đàm
        new { TypeId = 2, Label = "HỌC TRẢI NGHIỆM", Class = "bg-demo-generic" },
        new { TypeId = 3, Label = "WORKSHOP", Class = "bg-workshop" }
    };
    
        #line default
        #line hidden
WriteLiteral("\r\n\r\n<style>\r\n    /* --- GRID SYSTEM --- */\r\n    .schedule-container {\r\n        display: fle" +
"x;\r\n        flex-direction: column;\r\n        gap: 1px;\r\n        background" +
"-color: #E6E7E8;\r\n        border: 1px solid #E6E7E8;\r\n        border-radiu" +
"s: 8px;\r\n        overflow: hidden;\r\n    }\r\n\r\n    /* Định nghĩa 5 cột: Cột " +
"giờ (60px) + 4 Cột nội dung chia đều (minmax(0, 1fr) giúp cố định kích thướ" +
"c) */\r\n    .header-row, .slot-row {\r\n        display: grid;\r\n        gri" +
"d-template-columns: 60px repeat(4, minmax(0, 1fr));\r\n        gap: 1px;\r\n  " +
"  }\r\n\r\n    .grid-header {\r\n        background-color: #004494;\r\n        co" +
"lor: white;\r\n        font-weight: bold;\r\n        display: flex;\r\n        " +
"align-items: center;\r\n        justify-content: center;\r\n        font-fami" +
"ly: \'EB Garamond\', serif;\r\n        /* Tự động co chữ: Tối thiểu 10px, Tối ư" +
"u 2.5vw, Tối đa 14px */\r\n        font-size: clamp(10px, 2.5vw, 13px);\r\n   " +
"     text-transform: uppercase;\r\n        text-align: center;\r\n        pad" +
"ding: 4px;\r\n        min-height: 45px;\r\n        line-height: 1.1;\r\n        " +
"word-break: break-word; /* Cho phép xuống dòng nếu từ quá dài */\r\n    }\r\n\r\n   " +
" .slot-row {\r\n        background-color: white;\r\n        min-height: 60px" +
";\r\n    }\r\n\r\n    .slot-time {\r\n        background-color: #fff;\r\n        c" +
"olor: #004494;\r\n        font-weight: 700;\r\n        font-size: 0.7rem;\r\n   " +
"     display: flex;\r\n        align-items: center;\r\n        justify-conte" +
"nt: center;\r\n        text-align: center;\r\n        padding: 2px;\r\n        " +
"border-right: 1px solid #E6E7E8;\r\n    }\r\n\r\n    .slot-content {\r\n        b" +
"ackground-color: #f9f9f9;\r\n        padding: 2px; /* Giảm padding để có thêm" +
" không gian */\r\n        display: flex;\r\n        flex-direction: column;\r\n " +
"       gap: 3px;\r\n        border-right: 1px solid #eee;\r\n    }\r\n\r\n    /* " +
"--- EVENT CARD --- */\r\n    .event-card {\r\n        padding: 4px;\r\n        " +
"border-radius: 4px;\r\n        /* Font size linh hoạt cho thẻ */\r\n        fo" +
"nt-size: clamp(10px, 2vw, 12px);\r\n        cursor: pointer;\r\n        bo" +
"x-shadow: 0 1px 2px rgba(0,0,0,0.1);\r\n        transition: transform 0.1s;" +
"\r\n        line-height: 1.25;\r\n        position: relative;\r\n        min-h" +
"eight: 55px;\r\n        display: flex;\r\n        flex-direction: column;\r\n  " +
"      justify-content: center;\r\n        overflow: hidden; /* Ẩn nội dung t" +
"ràn */\r\n        width: 100%; /* Bắt buộc chiếm hết ô grid */\r\n    }\r\n\r\n     " +
"   .event-card:hover {\r\n            transform: scale(1.02);\r\n            z" +
"-index: 10;\r\n            box-shadow: 0 4px 8px rgba(0,0,0,0.15);\r\n        " +
"}\r\n\r\n        /* Xử lý text trong thẻ */\r\n        .event-card .card-title {" +
"\r\n            font-weight: bold;\r\n            text-transform: uppercase;\r\n" +
"            /* Giới hạn hiển thị 3 dòng, thừa sẽ hiện dấu ... */\r\n          " +
"  display: -webkit-box;\r\n            -webkit-line-clamp: 3;\r\n            -w" +
"ebkit-box-orient: vertical;\r\n            overflow: hidden;\r\n        }\r\n\r" +
"\n        .event-card .card-time {\r\n            font-size: 0.65rem;\r\n       " +
"     margin-top: 2px;\r\n            opacity: 0.85;\r\n            white-space: " +
"nowrap; /* Không xuống dòng giờ */\r\n        }\r\n\r\n    /* --- NÚT ĐÃ ĐĂNG KÝ " +
"(FIX TRÀN) --- */\r\n    .registered-badge {\r\n        margin-top: 4px;\r\n   " +
"     background-color: #FFC425; /* Vàng */\r\n        color: #004494; /* Xa" +
"nh */\r\n        font-weight: bold;\r\n        font-size: 9px; /* Font nhỏ */\r" +
"\n        padding: 2px 0;\r\n        border-radius: 99px;\r\n        text-ali" +
"gn: center;\r\n        width: 100%; /* Chiếm hết chiều ngang thẻ */\r\n        " +
"display: block;\r\n        white-space: nowrap; /* Cấm xuống dòng */\r\n      " +
"  overflow: hidden; /* Ẩn phần tràn */\r\n        text-overflow: ellipsis; /* " +
"Hiện dấu ... nếu vẫn tràn */\r\n    }\r\n\r\n    /* Brand Colors */\r\n    .bg-semin" +
"ar {\r\n        background-color: #CEECF5;\r\n        color: #004494;\r\n      " +
"  border-left: 3px solid #004494;\r\n    }\r\n\r\n    .bg-talk {\r\n        back" +
"ground-color: #F3F4F6;\r\n        color: #004494;\r\n        border-left: 3px " +
"solid #FFC425;\r\n    }\r\n\r\n    .bg-demo-generic {\r\n        background-color: #" +
"FFC425;\r\n        color: #004494;\r\n        bord" +
"er-left: 3px solid #ffffff;\r\n    }\r\n\r\n    .bg-workshop {\r\n        backgr" +
"ound-color: #ffffff;\r\n        color: #6D6E71;\r\n        border-left: 3px s" +
"olid #FFC425;\r\n    }\r\n\r\n    .bg-registered {\r\n        background-color: #0" +
"04494 !important;\r\n        color: white !important;\r\n        border-left" +
": 3px solid #FFC425 !important;\r\n    }\r\n\r\n    /* Group Select Button */\r\n  " +
"  .btn-select-group {\r\n        background-color: rgba(255, 255, 255, 0.5);" +
"\r\n        border: 1px solid rgba(0, 68, 148, 0.2);\r\n        color: inherit" +
";\r\n        font-weight: bold;\r\n        font-size: 9px;\r\n        padding:" +
" 2px 4px;\r\n        border-radius: 4px;\r\n        margin-top: 4px;\r\n        " +
"display: inline-block;\r\n        width: 100%;\r\n    }\r\n\r\n    .bg-registered " +
".btn-select-group {\r\n        background-color: #FFC425;\r\n        color: #0" +
"04494;\r\n        border: none;\r\n    }\r\n\r\n    .audience-info-bar {\r\n        b" +
"ackground-color: #f0f9ff;\r\n        border: 1px solid #b3e0ff;\r\n        c" +
"olor: #004494;\r\n        padding: 8px 15px;\r\n        border-radius: 8px;\r\n " +
"       margin-bottom: 15px;\r\n        text-align: center;\r\n        font-si" +
"ze: 0.9rem;\r\n    }\r\n\r\n    .event-hidden {\r\n        display: none !importan" +
"t;\r\n    }\r\n\r\n    /* Popup Styles */\r\n    .selection-item {\r\n        padd" +
"ing: 12px;\r\n        border: 1px solid #eee;\r\n        border-radius: 8px;" +
"\r\n        margin-bottom: 8px;\r\n        cursor: pointer;\r\n        transit" +
"ion: all 0.2s;\r\n        display: flex;\r\n        align-items: center;\r\n    " +
"    justify-content: space-between;\r\n    }\r\n\r\n        .selection-item:hov" +
"er {\r\n            border-color: #004494;\r\n            background-color: #" +
"f8fbff;\r\n        }\r\n\r\n        .selection-item .title {\r\n            font-" +
"weight: bold;\r\n            color: #004494;\r\n            font-size: 0.9rem;" +
"\r\n            margin-bottom: 2px;\r\n        }\r\n\r\n        .selection-item .su" +
"b {\r\n            font-size: 0.75rem;\r\n            color: #666;\r\n        }" +
"\r\n\r\n    #classPopup {\r\n        z-index: 9999;\r\n    }\r\n</style>\r\n\r\n<div class=" +
"\"px-2 py-4 max-w-full mx-auto\">\r\n    <h2 class=\"text-3xl font-bold text-prim" +
"ary font-garamond mb-4 text-center\">LỊCH TRÌNH SỰ KIỆN</h2>\r\n\r\n    <div class=\"" +
"audience-info-bar\">\r\n        Bạn đang xem lịch trình dành cho: <span class=" +
"\"font-bold uppercase ml-1\">");


            
            #line 346 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                         Write(userTypeName);
            
            #line default
            #line hidden
WriteLiteral("</span>\r\n    </div>\r\n\r\n    <div class=\"schedule-container\">\r\n        <div class=\"" +
"header-row\">\r\n            <div class=\"grid-header\">THỜI GIAN</div>\r\n");


            
            #line 351 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
 foreach (var col in columns) {

            
            #line default
            #line hidden
WriteLiteral("<div class=\"grid-header\">");


            
            #line 352 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                  Write(col.Label);
            
            #line default
            #line hidden
WriteLiteral("</div>");


            
            #line 353 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
            }
            
            #line default
            #line hidden
WriteLiteral("        </div>\r\n\r\n");


            
            #line 356 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
         foreach (var slot in timeSlots) {
            
            #line default
            #line hidden
WriteLiteral("            <div class=\"slot-row\">\r\n                <div class=\"slot-time\">");


            
            #line 357 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                   Write(slot.Label);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n\r\n");


            
            #line 359 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                 foreach (var col in columns) {
                    var classesInCell = this.Model
                        .Where(c =>
                            c.ClassTypeId == (int)col.TypeId &&
                            c.StartTime.TimeOfDay >= slot.Start &&
                            c.StartTime.TimeOfDay < slot.End
                        )
                        .OrderBy(c => c.StartTime)
                        .ToList();

            #line default
            #line hidden
WriteLiteral("                    <div class=\"slot-content\">\r\n");


            
            #line 373 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                        if (currentUserType != "all")
                        {
                            classesInCell = classesInCell.Where(c => (c.TargetAudience ?? "all") == "all" || (c.TargetAudience ?? "all") == currentUserType).ToList();
                        }

                        // Lọc bỏ những lớp đã "Kết thúc logic" (diễn ra 50% hoặc 15 phút)
                        classesInCell = classesInCell.Where(c => !ShouldHideClass(c, simulatedNow)).ToList();
                        
                        // Lọc lớp bị trùng lịch trừ các lớp đã đăng ký
                        classesInCell = classesInCell.Where(c => registeredIds.Contains(c.ClassId) || !IsTimeConflict(c, registeredClasses)).ToList();

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


            
            #line 383 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                        if (classesInCell.Any())
                        {
                            var myClassInCell = classesInCell.FirstOrDefault(x => registeredIds.Contains(x.ClassId));

            
            #line default
            #line hidden
            
            #line 386 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                             if (myClassInCell != null)
                            {
                                bool isCheckedIn = checkedInIds.Contains(myClassInCell.ClassId);

            
            #line default
            #line hidden
WriteLiteral("                                <div class=\"event-card bg-registered\" onclick=" +
"\"openPopupDetail(");


            
            #line 389 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                                         Write(myClassInCell.ClassId);
            
            #line default
            #line hidden
WriteLiteral(")\">\r\n                                    <div class=\"card-title\">");


            
            #line 390 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                       Write(myClassInCell.ClassName);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <div class=\"card-time\">\r\n                 " +
"                       <i data-lucide=\"clock\" class=\"w-3 h-3 inline mr-0.5\"><" +
"/i>\r\n");


WriteLiteral("                                        ");


            
            #line 393 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                   Write(myClassInCell.StartTime.ToString("HH:mm"));
            
            #line default
            #line hidden
WriteLiteral(" - ");


            
            #line 393 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                                Write(myClassInCell.EndTime.ToString("HH:mm"));
            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n\r\n");


            
            #line 396 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                    if (isCheckedIn)
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <div class=\"mt-1 bg-green-500 text-white" +
" text-[9px] font-bold rounded-full px-2 py-0.5 inline-block text-center w-f" +
"ull\">\r\n                                            <i data-lucide=\"check-circle\"" +
" class=\"w-3 h-3 inline mr-1\"></i>Đã tham gia\r\n                              " +
"          </div>\r\n");


            
            #line 401 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                    }
                                    else
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <div class=\"registered-badge\">Đã đ" +
"ăng ký</div>\r\n");


            
            #line 404 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                    }
            
            #line default
            #line hidden
WriteLiteral("                                </div>\r\n");


            
            #line 406 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                            }
                            else if (classesInCell.Count > 1)
                            {
                                var classJson = JsonConvert.SerializeObject(classesInCell.Select(x => new { x.ClassId, x.ClassName, x.RoomNumber, x.LecturerName, TimeStr = x.StartTime.ToString("HH:mm") + " - " + x.EndTime.ToString("HH:mm"), x.TargetAudience }), new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml }).Replace("'", "&#39;");

            
            #line default
            #line hidden
WriteLiteral("                                <div");


WriteLiteral(" class=\"event-card ");


            
            #line 408 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                Write(col.Class);
            
            #line default
            #line hidden
WriteLiteral(" items-center text-center\"");


WriteLiteral(" onclick=\'openGroupSelection(");


            
            #line 408 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                           Write(Html.Raw(classJson));
            
            #line default
            #line hidden
WriteLiteral(",");


WriteLiteral(" \"");


            
            #line 408 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                                           Write(col.Label);
            
            #line default
            #line hidden
WriteLiteral("\")\'>\r\n");


WriteLiteral("                                    <div");


WriteLiteral(" class=\"text-[9px] uppercase opacity-80 mb-0.5 leading-none\"");


WriteLiteral(">");


            
            #line 411 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                            Write(col.Label);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <div");


WriteLiteral(" class=\"text-xl font-black leading-none\"");


WriteLiteral(">");


            
            #line 412 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                Write(classesInCell.Count);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <div");


WriteLiteral(" class=\"text-[9px] font-bold uppercase mb-1\"");


WriteLiteral(">HOẠT ĐỘNG</div>\r\n                                    <div");


WriteLiteral(" class=\"btn-select-group\"");


WriteLiteral(">Chọn <span");


WriteLiteral(" class=\"text-[8px]\"");


WriteLiteral(">▼</span></div>\r\n                                </div>\r\n");


            
            #line 414 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                            }
                            else
                            {
                                var cls = classesInCell.First();
                                string targetAudience = cls.TargetAudience ?? "all";

            
            #line default
            #line hidden
WriteLiteral("                                <div");


WriteLiteral(" class=\"event-card ");


            
            #line 418 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                Write(col.Class);
            
            #line default
            #line hidden
WriteLiteral("\"");


WriteLiteral(" onclick=\"openPopupDetail(");


            
            #line 418 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                        Write(cls.ClassId);
            
            #line default
            #line hidden
WriteLiteral(")\" data-audience=\"");


            
            #line 418 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                                              Write(targetAudience);
            
            #line default
            #line hidden
WriteLiteral("\">\r\n                                    <div class=\"card-title\">");


            
            #line 419 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                       Write(cls.ClassName);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <div class=\"card-time\">\r\n                 " +
"                       <i data-lucide=\"clock\" class=\"w-3 h-3 inline mr-0.5\"><" +
"/i>\r\n");


WriteLiteral("                                        ");


            
            #line 422 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                   Write(cls.StartTime.ToString("HH:mm"));
            
            #line default
            #line hidden
WriteLiteral(" - ");


            
            #line 422 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                    Write(cls.EndTime.ToString("HH:mm"));
            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </di" +
"v>\r\n");


            
            #line 425 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </div>\r\n");


            
            #line 428 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                }
            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n");


            
            #line 429 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
        }
            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n</div>\r\n\r\n<div id=\"classPopup\" class=\"modal-overlay fixed inset-0 z-" +
"50 hidden flex items-center justify-center p-4\">\r\n    <div class=\"bg-white rou" +
"nded-xl shadow-2xl w-full max-w-md overflow-hidden transform transition-all" +
" scale-95 opacity-0 flex flex-col max-h-[90vh]\" id=\"popupContent\">\r\n        <" +
"div class=\"bg-primary p-4 flex justify-between items-center flex-shrink-0\">" +
"\r\n            <button id=\"btnBackToGroup\" onclick=\"backToGroup()\" class=\"hidde" +
"n text-white hover:text-secondary mr-2\"><i data-lucide=\"arrow-left\" class=" +
"\"w-6 h-6\"></i></button>\r\n            <h3 id=\"popupTitle\" class=\"text-xl font" +
"-bold text-white font-garamond flex-1\">Chi tiết</h3>\r\n            <button onc" +
"lick=\"closePopup()\" class=\"text-white hover:text-secondary\"><i data-lucide=" +
"\"x\" class=\"w-6 h-6\"></i></button>\r\n        </div>\r\n        <div class=\"p" +
"-6 overflow-y-auto\">\r\n            <div id=\"groupSelectionArea\" class=\"hidden" +
"\">\r\n                <div class=\"text-sm text-gray-500 mb-3 italic\">Vui lòng" +
" chọn một lớp học để xem chi tiết:</div>\r\n                <div id=\"groupList" +
"Container\"></div>\r\n            </div>\r\n            <div id=\"classInfoArea\"" +
">\r\n                <h4 id=\"className\" class=\"text-xl font-bold text-primary " +
"leading-tight mb-4\">Tên lớp học</h4>\r\n                <div class=\"space-y-3" +
" text-sm\">\r\n                    <div class=\"flex items-center text-darkneut" +
"ral bg-gray-50 p-2 rounded\"><i data-lucide=\"clock\" class=\"w-5 h-5 mr-3 text" +
"-secondary\"></i><span id=\"classTime\" class=\"font-medium\">00:00 - 00:00</spa" +
"n></div>\r\n                    <div class=\"flex items-center text-darkneut" +
"ral bg-gray-50 p-2 rounded\"><i data-lucide=\"map-pin\" class=\"w-5 h-5 mr-3 te" +
"xt-secondary\"></i><span id=\"classRoom\" class=\"font-medium\">Phòng: N/A</span>" +
"</div>\r\n                    <div class=\"flex items-center text-darkneutr" +
"al bg-gray-50 p-2 rounded\"><i data-lucide=\"user\" class=\"w-5 h-5 mr-3 text-s" +
"econdary\"></i><span id=\"classLecturer\" class=\"italic\">Người Trình Bày: N/A</" +
"span></div>\r\n                    <div class=\"flex items-center text-dar" +
"kneutral bg-gray-50 p-2 rounded\"><i data-lucide=\"users\" class=\"w-5 h-5 mr-3 " +
"text-secondary\"></i><span id=\"classCapacity\">Sức chứa: 0</span></div>\r\n    " +
"            </div>\r\n                <div class=\"mt-4 text-sm text-gray-" +
"600 p-4 bg-blue-50 rounded-lg border border-blue-100\" id=\"classDesc\">Mô tả l" +
"ớp học...</div>\r\n            </div>\r\n        </div>\r\n        <div class=\"" +
"p-4 border-t border-gray-200 bg-gray-50 flex gap-3 flex-shrink-0\" id=\"popupF" +
"ooter\">\r\n            <button onclick=\"closePopup()\" class=\"flex-1 px-4 py-3" +
" border border-gray-300 text-gray-700 rounded-lg hover:bg-white font-medium" +
"\">Đóng</button>\r\n            <form id=\"popupForm\" method=\"post\" class=\"flex" +
"-1\">\r\n                ");


            
            #line 483 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
           Write(Html.AntiForgeryToken());
            
            #line default
            #line hidden
WriteLiteral("\r\n                <input type=\"hidden\" name=\"classId\" id=\"formClassId\" val" +
"ue=\"\" />\r\n                <button type=\"submit\" id=\"btnAction\" class=\"w-" +
"full px-4 py-3 rounded-lg font-bold text-white shadow-md transition transfo" +
"rm active:scale-95\">Đăng ký</button>\r\n            </form>\r\n        </div>" +
"\r\n    </div>\r\n</div>\r\n\r\n");


            
            #line 493 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
 DefineSection("Scripts", () => {
    
            
            #line default
            #line hidden
WriteLiteral("\r\n    <script>\r\n        // Data classes\r\n        var countData = ");


            
            #line 496 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                   Write(Html.Raw(JsonConvert.SerializeObject(ViewBag.ClassCounts, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml })));
            
            #line default
            #line hidden
WriteLiteral(";\r\n        var allClassData = ");


            
            #line 497 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                     Write(Html.Raw(JsonConvert.SerializeObject(this.Model.Select(x => new {
             ClassId = x.ClassId,
             ClassTypeId = x.ClassTypeId,
             ClassName = x.ClassName,
             RoomNumber = x.RoomNumber,
             Capacity = x.Capacity,
             Description = x.Description,
             LecturerName = x.LecturerName,
             StartTimeStr = x.StartTime.ToString("HH:mm"),
             EndTimeStr = x.EndTime.ToString("HH:mm"),
             StartDateISO = x.StartTime.ToString("yyyy-MM-ddTHH:mm:ss"),
             EndDateISO = x.EndTime.ToString("yyyy-MM-ddTHH:mm:ss"),
             Registered = registeredIds.Contains(x.ClassId),
             TargetAudience = x.TargetAudience
        }), new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml })));
            
            #line default
            #line hidden
WriteLiteral(";\r\n        var registeredType23Count = ");


            
            #line 510 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                              Write(ViewBag.RegisteredType23Count ?? 0);
            
            #line default
            #line hidden
WriteLiteral(";\r\n        allClassData.forEach(function (c) {\r\n            // Nếu có trong " +
"dictionary thì lấy, không thì bằng 0\r\n            c.CurrentCount = countDat" +
"a[c.ClassId] || 0;\r\n        });\r\n\r\n        function openGroupSelection(grou" +
"pData, title) {\r\n            $(\'#popupTitle\').text(title);\r\n            $(" +
"\'#classInfoArea, #popupFooter\').addClass(\'hidden\');\r\n            $(\'#groupS" +
"electionArea\').removeClass(\'hidden\');\r\n            $(\'#btnBackToGroup\').add" +
"Class(\'hidden\');\r\n            var container = $(\'#groupListContainer\');\r\n    " +
"        container.empty();\r\n            groupData.forEach(function(c) {\r\n  " +
"              var html = $(\'<div class=\"selection-item\" onclick=\"selectClassF" +
"romGroup(\' + c.ClassId + \')\">\' +\r\n                           \'<div><div class" +
"=\"title\"></div><div class=\"sub\"></div></div>\' +\r\n                           \'<di" +
"v class=\"arrow\"><i data-lucide=\"chevron-right\" class=\"w-5 h-5\"></i></div></" +
"div>\');\r\n                html.find(\'.title\').text(c.ClassName);\r\n                html.find(\'.sub\').text(c.TimeStr + \' | \' + (c.LecturerName || \'TBA\'));\r\n                container.append(html);\r\n            });\r\n         " +
"   lucide.createIcons();\r\n            showModal();\r\n        }\r\n\r\n        fun" +
"ction selectClassFromGroup(classId) {\r\n            $(\'#groupSelectionArea\')." +
"addClass(\'hidden\');\r\n            $(\'#classInfoArea, #popupFooter\').removeClas" +
"s(\'hidden\');\r\n            $(\'#btnBackToGroup\').removeClass(\'hidden\');\r\n     " +
"       var cls = allClassData.find(function(c) { return c.ClassId === classI" +
"d; });\r\n            if(cls) updatePopupUI(cls);\r\n        }\r\n\r\n        functi" +
"on backToGroup() {\r\n            $(\'#classInfoArea, #popupFooter\').addClass(\'" +
"hidden\');\r\n            $(\'#groupSelectionArea\').removeClass(\'hidden\');\r\n     " +
"       $(\'#btnBackToGroup\').addClass(\'hidden\');\r\n            $(\'#popupTitle\')." +
"text(\"Danh sách lớp học\");\r\n        }\r\n\r\n        function openPopupDetail(cl" +
"assId) {\r\n            var cls = allClassData.find(function(c) { return c.Cl" +
"assId === classId; });\r\n            if (!cls) return;\r\n            $(\'#groupSe" +
"lectionArea\').addClass(\'hidden\');\r\n            $(\'#btnBackToGroup\').addClass(" +
"\'hidden\');\r\n            $(\'#classInfoArea, #popupFooter\').removeClass(\'hidden" +
"\');\r\n            $(\'#popupTitle\').text(\"Chi tiết\");\r\n            updatePopupUI" +
"(cls);\r\n            showModal();\r\n        }\r\n\r\n        function updatePopupU" +
"I(cls) {\r\n            // 1. Cập nhật thông tin hiển thị cơ bản\r\n            $" +
"(\'#className\').text(cls.ClassName);\r\n            $(\'#classTime\').text(cls.S" +
"tartTimeStr + \' - \' + cls.EndTimeStr);\r\n            $(\'#classRoom\').text(" +
"\"Phòng: \" + (cls.RoomNumber || \"TBA\"));\r\n            $(\'#classLecturer\').te" +
"xt(\"Người Trình Bày: \" + (cls.LecturerName || \"TBA\"));\r\n\r\n            // Hi" +
"ển thị sỉ số: Đã đăng ký / Sức chứa\r\n            // Nếu Capacity >= 999 th" +
"ì coi như không giới hạn\r\n            var capacityText = cls.Capacity >= 999" +
" ? \"Không giới hạn\" : (cls.CurrentCount + \"/\" + cls.Capacity);\r\n            $" +
"(\'#classCapacity\').text(\"Sĩ số: \" + capacityText);\r\n\r\n            $(\'#classD" +
"esc\').text(cls.Description || \"Chưa có mô tả chi tiết.\");\r\n            $(\'#" +
"formClassId\').val(cls.ClassId);\r\n\r\n            // 2. Chuẩn bị biến để xử lý" +
" Logic nút bấm\r\n            var $btn = $(\'#btnAction\');\r\n            var $f" +
"orm = $(\'#popupForm\');\r\n            var now = new Date();\r\n            var sta" +
"rtTime = new Date(cls.StartDateISO);\r\n            var endTime = new Date(cl" +
"s.EndDateISO);\r\n\r\n            // Logic kiểm tra: Lớp đã đầy chưa? (Chỉ tính vớ" +
"i lớp có giới hạn < 999)\r\n            var isFull = (cls.Capacity < 999 && cls.C" +
"urrentCount >= cls.Capacity);\r\n\r\n            // Lưu ý: Biến registeredType2" +
"3Count phải được tính toán ở global scope (như hướng dẫn trước)\r\n            " +
"var isLimitReached = !cls.Registered &&\r\n                                " +
" (cls.ClassTypeId === 2 || cls.ClassTypeId === 3) &&\r\n                      " +
"           (typeof registeredType23Count !== \'undefined\' && registeredType2" +
"3Count >= 2);\r\n\r\n            // 3. Reset trạng thái nút về mặc định trước khi " +
"áp dụng style mới\r\n            $btn.prop(\'disabled\', false)\r\n               " +
" .removeClass(\'cursor-not-allowed opacity-50 bg-gray-400 text-white bg-prima" +
"ry hover:bg-blue-800 bg-secondary text-primary hover:bg-yellow-400 bg-red-5" +
"00\');\r\n            $form.removeAttr(\'onsubmit\');\r\n\r\n            // --- 4. CÂ" +
"Y QUYẾT ĐỊNH TRẠNG THÁI NÚT (Thứ tự ưu tiên rất quan trọng) ---\r\n\r\n         " +
"   // Ưu tiên 1: Sự kiện đã kết thúc -> Khóa nút\r\n            if (now >= end" +
"Time) {\r\n                $btn.text(\"Đã kết thúc\")\r\n                    .a" +
"ddClass(\'bg-gray-400 text-white cursor-not-allowed opacity-50\')\r\n            " +
"        .prop(\'disabled\', true);\r\n                $form.attr(\'onsubmit\', \"" +
"return false;\");\r\n            }\r\n            // Ưu tiên 2: Đang diễn ra -> Ch" +
"ỉ hướng dẫn, không cho đăng ký online\r\n            else if (now >= startTim" +
"e && now < endTime) {\r\n                $btn.text(\"Đăng ký trực tiếp tại lớ" +
"p\")\r\n                    .addClass(\'bg-secondary text-primary font-bold cursor" +
"-not-allowed\')\r\n                    .prop(\'disabled\', true);\r\n               " +
" $form.attr(\'onsubmit\', \"return false;\");\r\n            }\r\n            // Ưu " +
"tiên 3: ĐÃ ĐĂNG KÝ -> Hiện nút Hủy (User phải luôn hủy được dù lớp đầy hay qu" +
"á hạn đăng ký)\r\n            else if (cls.Registered) {\r\n                $btn" +
".text(\"Hủy đăng ký\")\r\n                    .addClass(\'bg-secondary text-primar" +
"y hover:bg-yellow-400\');\r\n                $form.attr(\'action\', \'");


            
            #line 594 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                 Write(Url.Action("Cancel", "Registration"));
            
            #line default
            #line hidden
WriteLiteral("\');\r\n                $form.attr(\'onsubmit\', \"return confirm(\'Bạn có chắc ch" +
"ắn muốn hủy đăng ký lớp này?\');\");\r\n            }\r\n            // Ưu tiên 4: [" +
"LOGIC MỚI] ĐẠT GIỚI HẠN -> Chặn đăng ký nếu đã đủ 2 lớp Type 2/3\r\n           " +
" else if (isLimitReached) {\r\n                $btn.text(\"Đạt giới hạn (Tối đ" +
"a 2)\")\r\n                    .addClass(\'bg-gray-400 text-white cursor-not-al" +
"lowed opacity-75\')\r\n                    .prop(\'disabled\', true);\r\n           " +
"     $form.attr(\'onsubmit\', \"return false;\");\r\n            }\r\n            // " +
"Ưu tiên 5: LỚP ĐẦY -> Chặn đăng ký\r\n            else if (isFull) {\r\n        " +
"        $btn.text(\"Lớp đã đầy\")\r\n                    .addClass(\'bg-gray-400 te" +
"xt-white cursor-not-allowed opacity-75\')\r\n                    .prop(\'disabl" +
"ed\', true);\r\n                $form.attr(\'onsubmit\', \"return false;\");\r\n       " +
"     }\r\n            // Ưu tiên 6 (Cuối cùng): Hợp lệ -> Cho phép đăng ký\r\n       " +
"     else {\r\n                $btn.text(\"Đăng ký ngay\")\r\n                   " +
" .addClass(\'bg-primary text-white hover:bg-blue-800\');\r\n                $form" +
".attr(\'action\', \'");


            
            #line 616 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
                                                                 Write(Url.Action("Register", "Registration"));
            
            #line default
            #line hidden
WriteLiteral("\');\r\n            }\r\n        }\r\n\r\n        function showModal() { $(\'#classPopup" +
"\').removeClass(\'hidden\'); setTimeout(function() { $(\'#popupContent\').removeCl" +
"ass(\'scale-95 opacity-0\').addClass(\'scale-100 opacity-100\'); }, 10); }\r\n      " +
"  function closePopup() { $(\'#popupContent\').removeClass(\'scale-100 opacity-" +
"100\').addClass(\'scale-95 opacity-0\'); setTimeout(function() { $(\'#classPopup" +
"\').addClass(\'hidden\'); }, 200); }\r\n\r\n        $(document).ready(function() {" +
"\r\n            lucide.createIcons();\r\n            $(\'#classPopup\').on(\'click" +
"\', function(e) { if (e.target === this) closePopup(); });\r\n        });\r\n  " +
"  </script>\r\n");


            
            #line 625 "D:\SourceCode\VS_WEB\LorroNix\LorroNix\Views\Home\Index.cshtml"
});

            
            #line default
            #line hidden
        }
    }
}
