/*
 * Renders an admin check-in summary as an HTML pivot table. Each entry in Model.Rows becomes one
 * row with that person's contact and profile fields. Each entry in Model.Columns becomes one
 * column showing a class's start time, room and name. Execute writes the page top to bottom in one
 * pass: the title and shared admin layout first, then the styles, the header row and the body. In
 * the body, each row-column pair is looked up in the row's ActivityStatuses by the column's
 * ClassId and shown as checked in, registered or neither, and a closing script lets the user
 * download the rendered table as an .xls file.
 */
namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    
    #line 1 "..\..\Regist\pivot_class_checkin.cshtml"
    using LorroNix.Models;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Regist\pivot_class_checkin.cshtml"
    using LorroNix.Controllers;
    
    #line default
    #line hidden
    using Microsoft.CSharp.RuntimeBinder;
    
    #line 2 "..\..\Regist\pivot_class_checkin.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Regist\pivot_class_checkin.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Regist\pivot_class_checkin.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Regist\pivot_class_checkin.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// Declares the virtual path this page answers to; the typed model is PivotReportViewModel,
    /// read below only through its Columns and Rows collections.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Regist/pivot_class_checkin.cshtml")]
    public class _Page_Views_Regist_pivot_class_checkin_cshtml : System.Web.Mvc.WebViewPage<LorroNix.Models.PivotReportViewModel>
    {
        public _Page_Views_Regist_pivot_class_checkin_cshtml()
        {
        }
        /// <summary>
        /// Exposes the running application object as the global_asax type; the explicit cast throws
        /// InvalidCastException if the context's application object is of another type.
        /// </summary>
        protected global::global_asax ApplicationInstance
        {
            get
            {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole response in one pass with no early return; output order is document
        /// order, so the header loop must run before the body loop and the export script is written
        /// last.
        /// </summary>
        public override void Execute()
        {
            
            #line 7 "..\..\Regist\pivot_class_checkin.cshtml"
  
    // Title and Layout are set before any output is written; the admin layout then wraps
    // everything this method writes.
    ViewBag.Title = "Báo cáo Tổng hợp Check-in";
    Layout = "~/Views/Shared/_LayoutAdmin.cshtml";

            
            #line default
            #line hidden
            
            #line 156 "..\..\Regist\pivot_class_checkin.cshtml"
      
    // Biến đếm số thứ tự

    int index = 1;

            
            #line default
            #line hidden
// The table container caps its height at 80% of the viewport and scrolls internally, which gives
// the sticky columns a scroll box to stick within. The second sticky column's left offset of 50px
// equals the first column's width, so changing one without the other makes them overlap or leave a
// gap. Header cells of those columns get z-index 20 over the body cells' 10 so they stay on top
// where they cross while scrolling. The button calls exportTableToExcel, defined at the end, with
// the table id pivotTable.
WriteLiteral("\r\n\r\n<style>\r\n    .table-responsive {\r\n        max-height: 80vh;\r\n        overfl" +
"ow: auto;\r\n        border: 1px solid #dee2e6;\r\n    }\r\n\r\n    /* --- CẤU" +
" HÌNH CỘT CỐ ĐỊNH (STICKY COLUMNS) --- */\r\n    /* Cột 1: Số thứ tự */\r\n  " +
"  .sticky-col-1 {\r\n        position: -webkit-sticky;\r\n        position: s" +
"ticky;\r\n        left: 0;\r\n        background-color: #fff;\r\n        z-i" +
"ndex: 10;\r\n        border-right: 1px solid #dee2e6;\r\n        width: 50px" +
";\r\n        text-align: center;\r\n    }\r\n\r\n    /* Cột 2: Họ tên (Quan trọ" +
"ng nhất) */\r\n    .sticky-col-2 {\r\n        position: -webkit-sticky;\r\n   " +
"     position: sticky;\r\n        left: 50px; /* Bằng độ rộng cột 1 */\r\n  " +
"      background-color: #fff;\r\n        z-index: 10;\r\n        border-rig" +
"ht: 2px solid #dee2e6; /* Viền đậm hơn để ngăn cách */\r\n        width: 220p" +
"x;\r\n    }\r\n\r\n    /* Header của các cột cố định phải nổi lên trên cùng */\r\n  " +
"  th.sticky-col-1, th.sticky-col-2 {\r\n        z-index: 20;\r\n        backgr" +
"ound-color: #004494;\r\n        color: white;\r\n    }\r\n\r\n    /* --- STYLE" +
" CÁC TRẠNG THÁI --- */\r\n    .status-cell {\r\n        text-align: center;\r\n " +
"       vertical-align: middle !important;\r\n        font-size: 0.85rem;\r\n " +
"   }\r\n\r\n    .st-checked {\r\n        background-color: #d4edda;\r\n        c" +
"olor: #155724;\r\n        font-weight: bold;\r\n    }\r\n\r\n    .st-registered {" +
"\r\n        background-color: #fff3cd;\r\n        color: #856404;\r\n    }\r\n\r" +
"\n    .st-none {\r\n        background-color: #f8f9fa;\r\n        color: #e9ecef" +
";\r\n    }\r\n</style>\r\n\r\n<div class=\"container-fluid mt-4\">\r\n    <div class=\"d" +
"-flex justify-content-between align-items-center mb-3\">\r\n        <h2 class" +
"=\"text-primary font-weight-bold\">\r\n            <i class=\"fas fa-table mr-2" +
"\"></i>Báo cáo Tổng hợp\r\n        </h2>\r\n        <button onclick=\"exportTabl" +
"eToExcel(\'pivotTable\')\" class=\"btn btn-success\">\r\n            <i class=\"f" +
"as fa-file-excel mr-2\"></i>Xuất Excel\r\n        </button>\r\n    </div>\r\n\r\n" +
"    <div class=\"card shadow-sm\">\r\n        <div class=\"card-body p-0\">\r\n      " +
"      <div class=\"table-responsive\">\r\n                <table class=\"table ta" +
"ble-bordered table-hover mb-0 text-nowrap\" id=\"pivotTable\">\r\n              " +
"      <thead class=\"bg-primary text-white\">\r\n                        <tr>\r" +
"\n                            <th class=\"sticky-col-1\">#</th>\r\n\r\n              " +
"              <th class=\"sticky-col-2\">Họ và Tên</th>\r\n\r\n                 " +
"           <th style=\"min-width: 200px;\">Email</th>\r\n                        " +
"    <th style=\"min-width: 120px;\">Số điện thoại</th>\r\n                      " +
"      <th style=\"min-width: 100px;\">Mã ID</th>\r\n                            <th" +
" style=\"min-width: 120px;\">Đối tượng</th>\r\n                            <th " +
"style=\"min-width: 150px;\">Trường học</th>\r\n                            <th " +
"style=\"min-width: 150px;\">Tỉnh thành</th>\r\n                            <th s" +
"tyle=\"min-width: 150px;\">Ngày sinh</th>\r\n");
            
            #line 275 "..\..\Regist\pivot_class_checkin.cshtml"
                             // One header cell is written per column, in the order Model.Columns
                             // enumerates; the inner body loop walks the same collection, so each
                             // status cell lines up under its header only while both loops see the
                             // same order.
                             foreach (var c in Model.Columns)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <th class=\"text-center\" style=\"min-wid" +
"th: 160px;\">\r\n                                    <div class=\"small text-wa" +
"rning\" style=\"font-weight:normal\">");


            
            #line 278 "..\..\Regist\pivot_class_checkin.cshtml"
                                                                  // The start time is shown as 24-hour hours and
                                                                  // minutes, for example 13:05, followed by a dash and
                                                                  // the room number.
                                                                  Write(c.StartTime.ToString("HH:mm"));

            
            #line default
            #line hidden
WriteLiteral(" - ");


            
            #line 278 "..\..\Regist\pivot_class_checkin.cshtml"
                                                                                              Write(c.RoomNumber);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <span title=\"");


            
            #line 279 "..\..\Regist\pivot_class_checkin.cshtml"
                                            // Write HTML-encodes the class name, which lands here
                                            // inside the title attribute as a hover tooltip; the
                                            // same name is written again as the visible text of
                                            // the span.
                                            Write(c.ClassName);

            
            #line default
            #line hidden
WriteLiteral("\">");


            
            #line 279 "..\..\Regist\pivot_class_checkin.cshtml"
                                                          Write(c.ClassName);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </th>\r\n");


            
            #line 281 "..\..\Regist\pivot_class_checkin.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </tr>\r\n                    </thead>\r\n      " +
"              <tbody>\r\n");


WriteLiteral("\r\n");


            
            #line 289 "..\..\Regist\pivot_class_checkin.cshtml"
                         // One table row is written per element of Model.Rows; an empty Rows
                         // collection leaves the body with no rows while the header still lists
                         // every column.
                         foreach (var row in Model.Rows)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <tr>\r\n                                <t" +
"d class=\"sticky-col-1\">");


            
            #line 291 "..\..\Regist\pivot_class_checkin.cshtml"
                                                  // index starts at 1 and is incremented only after it
                                                  // is written, so rows are numbered 1, 2, 3 in Rows
                                                  // order; it is declared once outside the loop, so
                                                  // numbering runs continuously across all rows.
                                                  Write(index);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n");


            
            #line 292 "..\..\Regist\pivot_class_checkin.cshtml"
                                
                                    index++;
                                

            
            #line default
            #line hidden
WriteLiteral("\r\n                                <td class=\"sticky-col-2 font-weight-bol" +
"d text-primary\">\r\n");


            
            #line 296 "..\..\Regist\pivot_class_checkin.cshtml"
                                    

            
            #line default
            #line hidden
WriteLiteral("                                    ");


            
            #line 297 "..\..\Regist\pivot_class_checkin.cshtml"
                               // The fields of row.UserInfo fill the fixed columns in the same
                               // order as the header cells: name, email, phone, ID, the STUDENT
                               // value as a badge, school, city and birth date.
                               Write(row.UserInfo.FULLNAME);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n\r\n                        " +
"        <td>");


            
            #line 301 "..\..\Regist\pivot_class_checkin.cshtml"
                               Write(row.UserInfo.EMAIL);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                <td>");


            
            #line 302 "..\..\Regist\pivot_class_checkin.cshtml"
                               Write(row.UserInfo.PHONE);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                <td class=\"font-monospace text" +
"-muted\">");


            
            #line 303 "..\..\Regist\pivot_class_checkin.cshtml"
                                                    Write(row.UserInfo.ID);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                <td>\r\n                        " +
"            <span class=\"badge badge-info\">");


            
            #line 305 "..\..\Regist\pivot_class_checkin.cshtml"
                                                              Write(row.UserInfo.STUDENT);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                </td>\r\n                        " +
"        <td class=\"small\">");


            
            #line 307 "..\..\Regist\pivot_class_checkin.cshtml"
                                             Write(row.UserInfo.SCHOOL);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                <td class=\"small\">");


            
            #line 308 "..\..\Regist\pivot_class_checkin.cshtml"
                                             Write(row.UserInfo.CITY);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                <td class=\"small\">");


            
            #line 309 "..\..\Regist\pivot_class_checkin.cshtml"
                                             Write(row.UserInfo.DOB);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n\r\n");


            
            #line 312 "..\..\Regist\pivot_class_checkin.cshtml"
                                 // For each column the status is fetched by that column's ClassId,
                                 // so each row's ActivityStatuses is expected to hold an entry for
                                 // every ClassId present in Columns.
                                 foreach (var col in Model.Columns)
                                {
                                    // row.ActivityStatuses[col.ClassId] sẽ trả về
                                    // một đối tượng có thuộc tính IsCheckedIn (kiểu bool)
                                    var status = row.ActivityStatuses[col.ClassId];

            
            #line default
            #line hidden
            
            #line 318 "..\..\Regist\pivot_class_checkin.cshtml"
                                     // Check-in takes precedence over registration: someone who
                                     // both registered and checked in gets the st-checked cell,
                                     // and the registered branch is reached only when IsCheckedIn
                                     // is false. For example, IsCheckedIn false with IsRegistered
                                     // true gives an st-registered cell, while both false gives a
                                     // dash in an st-none cell.
                                     if (status.IsCheckedIn)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <td class=\"status-cell st-chec" +
"ked\">\r\n                                            <div>\r\n                  " +
"                              <i class=\"fas fa-check\"></i> Có mặt  ");


            
            #line 321 "..\..\Regist\pivot_class_checkin.cshtml"
                                                                         // The check-in time follows the label only when
                                                                         // CheckinTime has a value, for example 08:15; a
                                                                         // check-in with no recorded time shows the label
                                                                         // alone.
                                                                         if (status.CheckinTime.HasValue)
                                                                        {

            
            #line default
            #line hidden
            
            #line 322 "..\..\Regist\pivot_class_checkin.cshtml"
                                                                  Write(status.CheckinTime.Value.ToString("HH:mm"));

            
            #line default
            #line hidden
            
            #line 323 "..\..\Regist\pivot_class_checkin.cshtml"
                                                                        }

            
            #line default
            #line hidden
WriteLiteral("                                            </div>\r\n\r\n                     " +
"                   </td>\r\n");


            
            #line 327 "..\..\Regist\pivot_class_checkin.cshtml"
                                    }
                                    else if (status.IsRegistered)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <td class=\"status-cell st-regi" +
"stered\">\r\n                                            Đăng ký\r\n               " +
"                         </td>\r\n");


            
            #line 331 "..\..\Regist\pivot_class_checkin.cshtml"
                                    }
                                    else
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <td class=\"status-cell st-none" +
"\">-</td>\r\n");


            
            #line 333 "..\..\Regist\pivot_class_checkin.cshtml"
                                    }
                                }

            
            #line default
            #line hidden
WriteLiteral("                            </tr>\r\n");


            
            #line 335 "..\..\Regist\pivot_class_checkin.cshtml"
                        }

            
            #line default
            #line hidden
// The export clones the table node and embeds its outerHTML in an HTML document that declares the
// Office and Excel namespaces. It carries inline styles for th and the status classes, because the
// page's stylesheet is not part of the Blob. It wraps that in a Blob typed
// application/vnd.ms-excel, points a temporary anchor at an object URL, clicks it and removes the
// anchor. With no filename argument, the name becomes a fixed prefix plus the first ten characters
// of the current UTC ISO timestamp, its year-month-day part, plus .xls.
WriteLiteral("                    </tbody>\r\n                </table>\r\n            " +
"</div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    function expor" +
"tTableToExcel(tableID, filename = \'\') {\r\n        var table = document.getE" +
"lementById(tableID);\r\n        var tableClone = table.cloneNode(true);\r\n\r\n" +
"        // Tạo template Excel\r\n        var template = `\r\n            <html x" +
"mlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n                  xmlns:" +
"x=\"urn:schemas-microsoft-com:office:excel\"\r\n                  xmlns=\"http:" +
"//www.w3.org/TR/REC-html40\">\r\n            <head>\r\n                <meta ch" +
"arset=\"utf-8\">\r\n                <style>\r\n                    table { bord" +
"er-collapse: collapse; width: 100%; font-family: Arial, sans-serif; font-siz" +
"e: 14px; }\r\n                    th, td { border: 1px solid #000; padding: 5px" +
"; vertical-align: middle; }\r\n                    th { background-color: #0" +
"04494; color: #ffffff; font-weight: bold; text-align: center; }\r\n          " +
"          .st-checked { background-color: #d4edda; color: #155724; text-align" +
": center; }\r\n                    .st-registered { background-color: #fff3cd" +
"; color: #856404; text-align: center; }\r\n                    .text-primary" +
" { color: #004494; font-weight: bold; }\r\n                </style>\r\n        " +
"    </head>\r\n            <body>\r\n                ${tableClone.outerHTML}\r" +
"\n            </body>\r\n            </html>`;\r\n\r\n        var blob = new Blo" +
"b([template], { type: \'application/vnd.ms-excel\' });\r\n        var url = URL" +
".createObjectURL(blob);\r\n        var downloadLink = document.createElement(" +
"\"a\");\r\n        document.body.appendChild(downloadLink);\r\n\r\n        filena" +
"me = filename ? filename + \'.xls\' : \'BaoCao_Checkin_OpenDay_\' + new Date()." +
"toISOString().slice(0, 10) + \'.xls\';\r\n\r\n        downloadLink.href = url;\r" +
"\n        downloadLink.download = filename;\r\n        downloadLink.click();\r" +
"\n        document.body.removeChild(downloadLink);\r\n    }\r\n</script>");
        }
    }
}
namespace __ASP
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.WebPages;
    
    /// <summary>
    /// Holds one private static creator per view page, each returning a new instance built with
    /// that page's parameterless constructor. The private constructor keeps the class from being
    /// instantiated from outside, and no instance is cached between calls.
    /// </summary>
    class FastObjectFactory_app_web_c0u2cwra
    {
        private FastObjectFactory_app_web_c0u2cwra()
        {
        }
        private static object Create_ASP__Page_Views_Regist_scanner_cshtml()
        {
            return new ASP._Page_Views_Regist_scanner_cshtml();
        }
        private static object Create_ASP__Page_Views_Regist_Index_cshtml()
        {
            return new ASP._Page_Views_Regist_Index_cshtml();
        }
        /// <summary>
        /// Constructs the page whose Execute renders the pivot report above; the declared return
        /// type is object, so a caller must cast the result to use it as a page.
        /// </summary>
        private static object Create_ASP__Page_Views_Regist_pivot_class_checkin_cshtml()
        {
            return new ASP._Page_Views_Regist_pivot_class_checkin_cshtml();
        }
    }
}
#pragma warning restore 1591
