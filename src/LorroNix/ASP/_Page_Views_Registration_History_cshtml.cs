#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Views\Registration\History.cshtml"
    using Microsoft.AspNet.Identity
    
    #line default
    #line hidden
    ;
    
    #line 2 "..\..\Views\Registration\History.cshtml"
    using LorroNix.Models
    
    #line default
    #line hidden
    ;
    
    #line 3 "..\..\Views\Registration\History.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Registration\History.cshtml"
    
    #line default
    #line hidden
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Registration/History.cshtml")]
    public class _Page_Views_Registration_History_cshtml : System.Web.Mvc.WebViewPage<IEnumerable<LorroNix.Models.CLASS>>
    {

protected global_asax ApplicationInstance
{
    get
    {
        return ((global_asax)(Context.ApplicationInstance));
    }
}

public _Page_Views_Registration_History_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


  
#line 6 "..\..\Views\Registration\History.cshtml"
  
    ViewBag.Title = "Lịch trình của tôi";
    Layout = "~/Views/Shared/_MobileLayout.cshtml";

#line default
#line hidden
WriteLiteral(@"

<style>
    /* Style cho card lịch sử (tương tự Class/Index) */
    .history-card {
        background-color: white;
        border-radius: 0.5rem;
        box-shadow: 0 4px 6px -1px rgba(0, 0, 0, 0.1), 0 2px 4px -1px rgba(0, 0, 0, 0.06);
        padding: 1rem;
        margin-bottom: 1rem;
        border-left: 5px solid #004494; /* primary */
    }

        .history-card.past-event { /* Style cho lớp đã diễn ra */
            opacity: 0.7;
            border-left-color: #6D6E71; /* darkneutral */
        }

    .btn-cancel-hist { /* Nút hủy trên trang lịch sử */
        background-color: #dc3545; /* Màu đỏ cảnh báo */
        color: white;
        padding: 0.4rem 0.8rem;
        border-radius: 0.375rem;
        font-weight: 600;
        font-size: 0.875rem; /* text-sm */
        transition: background-color 0.2s;
    }

        .btn-cancel-hist:hover {
            background-color: #c82333; /* Đỏ đậm hơn */
        }

    .btn-cancel-disabled { /* Nút hủy bị vô hiệu hóa */
        background-color: #adb5bd; /* Màu xám */
        color: #6c757d;
        padding: 0.4rem 0.8rem;
        border-radius: 0.375rem;
        font-weight: 600;
        font-size: 0.875rem;
        cursor: not-allowed;
    }
</style>

<h2");

WriteLiteral(" class=\"text-2xl font-bold text-primary font-garamond mb-4 text-center\"");

WriteLiteral(">");


                                                                                  Write(ViewBag.Title);

#line default
#line hidden
WriteLiteral("</h2>\r\n\r\n");


WriteLiteral("\r\n<div");

WriteLiteral(" class=\"mb-4\"");

WriteLiteral(">\r\n    <a");

WriteAttribute("href", Tuple.Create(" href=\"", 1675), Tuple.Create("\"", 1710)
, Tuple.Create(Tuple.Create("", 1682), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Home")
, 1682), false)
);

WriteLiteral(" class=\"text-primary hover:underline flex items-center\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" data-lucide=\"arrow-left\"");

WriteLiteral(" class=\"w-4 h-4 mr-1\"");

WriteLiteral("></i> Quay lại trang chủ\r\n    </a>\r\n</div>\r\n\r\n");


WriteLiteral("\r\n");


  
#line 81 "..\..\Views\Registration\History.cshtml"
 if (ViewBag.ErrorMessage != null)
{

#line default
#line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"bg-red-100 border border-red-400 text-red-700 px-4 py-3 rounded relative mb" +
"-4\"");

WriteLiteral(" role=\"alert\"");

WriteLiteral(">\r\n        <strong");

WriteLiteral(" class=\"font-bold\"");

WriteLiteral(">Lỗi:</strong>\r\n        <span");

WriteLiteral(" class=\"block sm:inline\"");

WriteLiteral(">");


                                  Write(ViewBag.ErrorMessage);

#line default
#line hidden
WriteLiteral("</span>\r\n    </div>\r\n");


#line 88 "..\..\Views\Registration\History.cshtml"
}

#line default
#line hidden

#line 89 "..\..\Views\Registration\History.cshtml"
 if (Model != null && Model.Any())
{
    var now = DateTime.Now;

#line default
#line hidden

#line 91 "..\..\Views\Registration\History.cshtml"
     foreach (var item in Model)
    {
        var isWithin30MinutesOrStarted = item.StartTime <= now.AddMinutes(30);
        var isPast = item.EndTime <= now;

#line default
#line hidden
WriteLiteral("        <div");

WriteAttribute("class", Tuple.Create(" class=\"", 2619), Tuple.Create("\"", 2671)
, Tuple.Create(Tuple.Create("", 2627), Tuple.Create("history-card", 2627), true)
, Tuple.Create(Tuple.Create(" ", 2639), Tuple.Create<System.Object, System.Int32>(isPast ? "past-event" : ""
, 2640), false)
);

WriteLiteral(">\r\n            <h3");

WriteAttribute("class", Tuple.Create(" class=\"", 2690), Tuple.Create("\"", 2768)
, Tuple.Create(Tuple.Create("", 2698), Tuple.Create("text-lg", 2698), true)
, Tuple.Create(Tuple.Create(" ", 2705), Tuple.Create("font-bold", 2706), true)
, Tuple.Create(Tuple.Create(" ", 2715), Tuple.Create("text-primary", 2716), true)
, Tuple.Create(Tuple.Create(" ", 2728), Tuple.Create("mb-2", 2729), true)
, Tuple.Create(Tuple.Create(" ", 2733), Tuple.Create<System.Object, System.Int32>(isPast ? "text-gray-500" : ""
, 2734), false)
);

WriteLiteral(">");


                                                                                Write(item.ClassName);

#line default
#line hidden
WriteLiteral("</h3>\r\n\r\n            <div");

WriteLiteral(" class=\"text-sm text-darkneutral mb-3 space-y-1\"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" class=\"flex items-center\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" data-lucide=\"calendar-clock\"");

WriteAttribute("class", Tuple.Create(" class=\"", 2958), Tuple.Create("\"", 3025)
, Tuple.Create(Tuple.Create("", 2966), Tuple.Create("w-4", 2966), true)
, Tuple.Create(Tuple.Create(" ", 2969), Tuple.Create("h-4", 2970), true)
, Tuple.Create(Tuple.Create(" ", 2973), Tuple.Create("mr-2", 2974), true)
, Tuple.Create(Tuple.Create(" ", 2978), Tuple.Create<System.Object, System.Int32>(isPast ? "text-gray-400" : "text-primary"
, 2979), false)
);

WriteLiteral("></i>\r\n                    <strong>Thời gian:</strong> ");


                                                              Write(item.StartTime.ToString("HH:mm"));

#line default
#line hidden
WriteLiteral(" - ");


                                                                                               Write(item.EndTime.ToString("HH:mm"));

#line default
#line hidden
WriteLiteral(" (");


                                                                                                                   Write(item.StartTime.ToString("dd/MM"));

#line default
#line hidden
WriteLiteral(")\r\n");


#line 104 "..\..\Views\Registration\History.cshtml"
                     if (isPast)
                    {

#line default
#line hidden
WriteLiteral("<span");

WriteLiteral(" class=\"ml-2 text-xs font-semibold text-red-600\"");

WriteLiteral(">(Đã kết thúc)</span> ");


#line 105 "..\..\Views\Registration\History.cshtml"
                    }
                    else if (item.StartTime <= now && item.EndTime > now)
                    {

#line default
#line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"ml-2 text-xs font-semibold text-green-600\"");

WriteLiteral(">(Đang diễn ra)</span>");


#line 106 "..\..\Views\Registration\History.cshtml"
                    }
                
#line default
#line hidden
WriteLiteral("                </p>\r\n                <p");

WriteLiteral(" class=\"flex items-center\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteAttribute("class", Tuple.Create(" class=\"", 3606), Tuple.Create("\"", 3673)
, Tuple.Create(Tuple.Create("", 3614), Tuple.Create("w-4", 3614), true)
, Tuple.Create(Tuple.Create(" ", 3617), Tuple.Create("h-4", 3618), true)
, Tuple.Create(Tuple.Create(" ", 3621), Tuple.Create("mr-2", 3622), true)
, Tuple.Create(Tuple.Create(" ", 3626), Tuple.Create<System.Object, System.Int32>(isPast ? "text-gray-400" : "text-primary"
, 3627), false)
);

WriteLiteral("></i>\r\n                    <strong>Phòng:</strong> ");


                                                             Write(string.IsNullOrWhiteSpace(item.RoomNumber) ? "N/A" : item.RoomNumber);

#line default
#line hidden
WriteLiteral("\r\n                </p>\r\n");


#line 110 "..\..\Views\Registration\History.cshtml"
                 if (!string.IsNullOrWhiteSpace(item.LecturerName))
                {

#line default
#line hidden
WriteLiteral("                    <p");

WriteLiteral(" class=\"flex items-center\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"user-round\"");

WriteAttribute("class", Tuple.Create(" class=\"", 4007), Tuple.Create("\"", 4074)
, Tuple.Create(Tuple.Create("", 4015), Tuple.Create("w-4", 4015), true)
, Tuple.Create(Tuple.Create(" ", 4018), Tuple.Create("h-4", 4019), true)
, Tuple.Create(Tuple.Create(" ", 4022), Tuple.Create("mr-2", 4023), true)
, Tuple.Create(Tuple.Create(" ", 4027), Tuple.Create<System.Object, System.Int32>(isPast ? "text-gray-400" : "text-primary"
, 4028), false)
);

WriteLiteral("></i>\r\n                        <strong>Người Trình Bày:</strong> ");


                                                                          Write(item.LecturerName);

#line default
#line hidden
WriteLiteral("\r\n                    </p>\r\n");


#line 115 "..\..\Views\Registration\History.cshtml"
                }

#line default
#line hidden
WriteLiteral("            </div>\r\n\r\n            ");


WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"mt-3 text-right\"");

WriteLiteral(">\r\n");


#line 119 "..\..\Views\Registration\History.cshtml"
                 if (!isWithin30MinutesOrStarted)
                {

#line default
#line hidden

#line 120 "..\..\Views\Registration\History.cshtml"
                     using (Html.BeginForm("Cancel", "Registration", FormMethod.Post, new { onsubmit = "return confirm('Bạn có chắc chắn muốn hủy đăng ký lớp học này?');" }))
                    {

#line default
#line hidden

#line 121 "..\..\Views\Registration\History.cshtml"
                   Write(Html.AntiForgeryToken());

#line default
#line hidden
WriteLiteral("                        <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"classId\"");

WriteAttribute("value", Tuple.Create(" value=\"", 5288), Tuple.Create("\"", 5308)
, Tuple.Create(Tuple.Create("", 5296), Tuple.Create<System.Object, System.Int32>(item.ClassId
, 5296), false)
);

WriteLiteral(" />\r\n");


WriteLiteral("                        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn-cancel-hist\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"trash-2\"");

WriteLiteral(" class=\"w-3 h-3 inline-block mr-1\"");

WriteLiteral("></i> Hủy\r\n                        </button>\r\n");


#line 125 "..\..\Views\Registration\History.cshtml"
                    }
                }
                else if (!isPast)
                {

#line default
#line hidden
WriteLiteral("                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn-cancel-disabled\"");

WriteLiteral(" disabled");

WriteLiteral(" title=\"Không thể hủy vì lớp sắp bắt đầu hoặc đang diễn ra\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"ban\"");

WriteLiteral(" class=\"w-3 h-3 inline-block mr-1\"");

WriteLiteral("></i> Không thể hủy\r\n                    </button>\r\n");


#line 128 "..\..\Views\Registration\History.cshtml"
                }

#line default
#line hidden
WriteLiteral("            </div>\r\n\r\n        </div>\r\n");


#line 131 "..\..\Views\Registration\History.cshtml"
    }

#line default
#line hidden
}
else
{
    
#line default
#line hidden

#line 133 "..\..\Views\Registration\History.cshtml"
     if (ViewBag.ErrorMessage == null)
    {

#line default
#line hidden
WriteLiteral("    <p");

WriteLiteral(" class=\"text-center text-darkneutral mt-6\"");

WriteLiteral(">Bạn chưa đăng ký lớp học nào.</p>\r\n");


WriteLiteral("    <div");

WriteLiteral(" class=\"flex justify-center mt-4\"");

WriteLiteral(">\r\n        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 6284), Tuple.Create("\"", 6319)
, Tuple.Create(Tuple.Create("", 6291), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Home")
, 6291), false)
);

WriteLiteral(" class=\"bg-primary text-white font-semibold py-2 px-4 rounded-md hover:bg-blue-800" +
" transition\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" data-lucide=\"layout-grid\"");

WriteLiteral(" class=\"w-4 h-4 inline-block mr-1\"");

WriteLiteral("></i> Khám phá các lớp học\r\n        </a>\r\n    </div>\r\n");


#line 139 "..\..\Views\Registration\History.cshtml"
    }
}

#line default
#line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"max-w-md mx-auto mt-6 mb-24\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"bg-white rounded-xl shadow-sm border border-gray-200 overflow-hidden\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"bg-[#004494] px-4 py-3 flex items-center gap-2\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" data-lucide=\"infinity\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i>\r\n            <h3");

WriteLiteral(" class=\"text-white font-bold font-garamond uppercase text-lg\"");

WriteLiteral(">Hoạt động xuyên suốt (08:00 - 17:00)</h3>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"p-4\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid grid-cols-1 gap-3\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-blue-50 border border-blue-100\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"users\"");

WriteLiteral(" class=\"w-5 h-5 text-[#004494]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"font-bold text-[#004494] text-sm\"");

WriteLiteral(">\"Gặp gỡ Giảng viên và Sinh viên”</div>\r\n                        <div");

WriteLiteral(" class=\"text-xs text-gray-600 mb-1\"");

WriteLiteral(">Tìm hiểu 11 Chuyên ngành học</div>\r\n                        <div");

WriteLiteral(" class=\"inline-flex items-center text-[12px] font-bold text-gray-600 bg-white borde" +
"r border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1 text-[#FFC425]\"");

WriteLiteral("></i> Tầng trệt: sảnh chung khu G900\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-white border border-gray-100 sha" +
"dow-sm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"music\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"text-sm font-medium text-gray-700\"");

WriteLiteral(">Câu lạc bộ Sinh viên</div>\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng trệt: sảnh chung toà nhà & khu vực giải trí dành cho sinh viên (G Floor" +
" & Sandbox)\r\n                        </div>\r\n                    </div>\r\n          " +
"      </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-white border border-gray-100 sha" +
"dow-sm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"graduation-cap\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"text-sm font-medium text-gray-700\"");

WriteLiteral(">Gặp gỡ Cựu sinh viên</div>\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng trệt: sảnh chung khu G900\r\n                        </div>\r\n          " +
"          </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-white border border-gray-100 sha" +
"dow-sm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"presentation\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"text-sm font-medium text-gray-700\"");

WriteLiteral(">Triển lãm Dự án Sinh viên</div>\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng 2: Khu vực mở gần Highlands - Fishbowl\r\n                        </div" +
">\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng 2: Phòng số 2 - Classroom 2 (Art Studio): 8:00 - 12:00\r\n              " +
"          </div>\r\n                    </div>\r\n                </div>\r\n\r\n        " +
"        <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-yellow-50 border border-yellow-" +
"100\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"info\"");

WriteLiteral(" class=\"w-5 h-5 text-[#004494]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"font-bold text-[#004494] text-sm mb-1\"");

WriteLiteral(">Thông tin Tuyển sinh</div>\r\n\r\n\r\n                        <div");

WriteLiteral(" class=\"space-y-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-700 border-b border-" +
"yellow-200 pb-1\"");

WriteLiteral(">\r\n                                <span>Tuyển sinh & Học bổng</span>\r\n          " +
"                  </div>\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-700 border-b border-" +
"yellow-200 pb-1\"");

WriteLiteral(">\r\n                                <span>Hướng dẫn nộp hồ sơ</span>\r\n             " +
"               </div>\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-700\"");

WriteLiteral(">\r\n                                <span>Hỗ trợ Học tập</span>\r\n                " +
"            </div>\r\n\r\n                        </div>\r\n                        " +
"<div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold bg-white border border" +
"-yellow-200 px-2 py-0.5 rounded text-[#004494]\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng 2: Phòng số 4 - Classroom 4\r\n                        </div>\r\n   " +
"                 </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-white border border-gray-100 sha" +
"dow-sm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"globe\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"text-sm font-medium text-gray-700\"");

WriteLiteral(">Chương trình Trao đổi và Liên kết quốc tế</div>\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng 2: Phòng số 4 - Classroom 4\r\n                        </div>\r\n   " +
"                 </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-white border border-gray-100 sha" +
"dow-sm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"brain-circuit\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"text-sm font-medium text-gray-700\"");

WriteLiteral(">Viện Trí Tuệ Nhân Tạo</div>\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng 2: Phòng số 4 - Classroom 4\r\n                        </div>\r\n   " +
"                 </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-blue-50 border border-blue-100\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"heart-handshake\"");

WriteLiteral(" class=\"w-5 h-5 text-[#004494]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"font-bold text-[#004494] text-sm\"");

WriteLiteral(">Quầy Công tác & Dịch vụ Sinh viên</div>\r\n                        <div");

WriteLiteral(" class=\"space-y-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-600 border-b pb-1 m" +
"t-1 mb-1 leading-tight\"");

WriteLiteral(">\r\n                                <span>Công tác và gắn kết Sinh viên</span>\r\n      " +
"                      </div>\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-600 border-b pb-1 m" +
"t-1 mb-1 leading-tight\"");

WriteLiteral(">\r\n                                <span>Trung tâm Hỗ trợ Sức khỏe</span>\r\n     " +
"                       </div>\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-600 border-b pb-1 m" +
"t-1 mb-1 leading-tight\"");

WriteLiteral(">\r\n                                <span>Đời sống Nội trú</span>\r\n                 " +
"           </div>\r\n                            <div");

WriteLiteral(" class=\"flex justify-between items-center text-xs text-gray-600 mt-1 mb-1 leadi" +
"ng-tight\"");

WriteLiteral(">\r\n                                <span>Hướng nghiệp</span>\r\n                    " +
"        </div>\r\n\r\n                        </div>\r\n\r\n                       " +
" <div");

WriteLiteral(" class=\"inline-flex items-center text-[12px] font-bold text-gray-600 bg-white bo" +
"rder border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1 text-[#FFC425]\"");

WriteLiteral("></i> Tầng 2: Phòng số 6 - Classroom 6\r\n                        </div>\r\n   " +
"                 </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-white border border-gray-100 sha" +
"dow-sm\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"rocket\"");

WriteLiteral(" class=\"w-5 h-5 text-[#FFC425]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"text-sm font-medium text-gray-700 leading-tight\"");

WriteLiteral(">Trung tâm Khởi nghiệp và Sáng Tạo</div>\r\n                        <div");

WriteLiteral(" class=\"mt-1 inline-flex items-center text-[12px] font-bold text-gray-500 bg-gray" +
"-50 border border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1\"");

WriteLiteral("></i> Tầng 2: Phòng số 6 - Classroom 6\r\n                        </div>\r\n   " +
"                 </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"flex items-start gap-3 p-3 rounded-lg bg-blue-50 border border-blue-100\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"mt-0.5 min-w-[20px]\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"presentation\"");

WriteLiteral(" class=\"w-5 h-5 text-[#004494]\"");

WriteLiteral("></i></div>\r\n                    <div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"font-bold text-[#004494] text-sm\"");

WriteLiteral(">\"Quầy Hỗ trợ và Khảo sát”</div>\r\n                        <div");

WriteLiteral(" class=\"inline-flex items-center text-[12px] font-bold text-gray-600 bg-white bo" +
"rder border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1 text-[#FFC425]\"");

WriteLiteral("></i> Tầng trệt: Cửa chính khu Sandbox\r\n                        </div><br />\r\n" +
"                        <div");

WriteLiteral(" class=\"inline-flex items-center text-[12px] font-bold text-gray-600 bg-white bo" +
"rder border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1 text-[#FFC425]\"");

WriteLiteral("></i> Tầng trệt: Cửa chính khu G900\r\n                        </div><br />\r\n  " +
"                      <div");

WriteLiteral(" class=\"inline-flex items-center text-[12px] font-bold text-gray-600 bg-white bo" +
"rder border-gray-200 px-2 py-0.5 rounded\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-3 h-3 mr-1 text-[#FFC425]\"");

WriteLiteral("></i> Tầng 2: Cửa chính tầng 2\r\n                        </div>\r\n               " +
"     </div>\r\n                </div>\r\n\r\n            </div>\r\n        </div>\r\n   " +
" </div>\r\n</div>\r\n\r\n\r\n");


DefineSection("Scripts", () => {

WriteLiteral("\r\n    <script>\r\n        $(document).ready(function() {\r\n            // Khởi tạo icons\r\n" +
"            lucide.createIcons();\r\n\r\n            // Hiển thị toast message từ TempData (nếu có) - Đã sửa lỗi NullReferenceException\r\n");


    string message = TempData["ToastMessage"]?.ToString() ?? "";
    string type = TempData["ToastType"]?.ToString() ?? "info";

WriteLiteral("\r\n\r\n            // Gán giá trị đã xử lý vào biến JavaScript\r\n            var message = \'");


Write(Html.Raw(HttpUtility.JavaScriptStringEncode(message)));

WriteLiteral("\';\r\n            var type = \'");


Write(Html.Raw(HttpUtility.JavaScriptStringEncode(type)));

WriteLiteral("\';\r\n\r\n\r\n            // Chỉ gọi showToast nếu message thực sự có nội dung\r\n" +
"            if (message && message.trim() !== \"\") {\r\n" +
"                // Giả sử bạn có hàm showToast(message, type) trong _MobileLayout.cshtml\r\n" +
"                 showToast(message, type);\r\n             }\r\n        });\r\n    </script>\r\n");


});

    }
}
}

#pragma warning restore 1591
