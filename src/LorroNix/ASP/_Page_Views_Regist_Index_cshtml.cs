/*
 * Renders an admin attendance page from a sequence of per-class statistics. It writes one table
 * row per class with a copyable scan link, registration and check-in counts, a colored progress
 * bar and a Scan link, then a detail popup and inline scripts. Execute emits static markup with
 * WriteLiteral and model values with Write or WriteAttribute, so the response follows the order of
 * the calls. The rows and scripts are linked: row buttons call copyLink and showDetail with values
 * baked into their onclick attributes, and the search box calls filterTable, which reads fixed
 * cell positions in each row.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    /// The model is the sequence of per-class statistics enumerated by the row loop in Execute. An
    /// empty sequence yields a table with headers and no body rows. A null model makes the foreach
    /// throw before any row is written.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Regist/Index.cshtml")]
    public class _Page_Views_Regist_Index_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IEnumerable<LorroNix.Controllers.RegistController.CLASS_STAT_MODEL>> {
        
        public _Page_Views_Regist_Index_cshtml() {
        }
        
        /// <summary>
        /// Casts the running application object to global_asax, so the cast throws if the
        /// application instance is of another type. Execute itself never reads this property.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Builds the whole page body in one pass, top to bottom. The row loop reuses the three
        /// locals declared at the start, and the script block at the end depends on element ids
        /// written earlier in this same method.
        /// </summary>
        public override void Execute() {
            
            #line 4 "..\..\Views\Regist\Index.cshtml"
             
                // These three values are declared once outside the loop and reassigned at the top
                // of every iteration before any write reads them, so no row inherits a previous
                // row's colors or percentage.
                double progress;
                string progressClass;
                string textClass;
            
            
            #line default
            #line hidden
            #line 1 "..\..\Views\Regist\Index.cshtml"
  
    // Both assignments happen before any output is written. Setting Layout makes everything
    // written below become the body rendered inside the shared admin layout page.
    ViewBag.Title = "Quản lý Điểm danh";
    Layout = "~/Views/Shared/_LayoutAdmin.cshtml";

            
            #line default
            #line hidden
// The style rules defined here are used by the markup further down: btn-icon-copy for the per-row
// copy button, btn-stat-link for the clickable count badges, search-pill for the filter box, and
// table-detail for the popup list.
WriteLiteral("\r\n\r\n<style>\r\n    /* Custom CSS cho trang Admin */\r\n    .card-modern {\r\n        border: none;\r\n" +
"        border-radius: 12px;\r\n        box-shadow: 0 5px 15px rgba(0,0,0,0.05);\r\n        overflow: hidden;\r\n    }\r\n\r\n" +
"    .search-pill {\r\n        border-radius: 50px;\r\n        padding-left: 20px;\r\n        background-color: #f8f9fa;\r\n" +
"        border: 1px solid #e9ecef;\r\n    }\r\n\r\n        .search-pill:focus {\r\n            background-color: #fff;\r\n" +
"            box-shadow: 0 0 0 3px rgba(0, 68, 148, 0.1);\r\n            border-color: #004494;\r\n        }\r\n\r\n" +
"    .table-modern thead th {\r\n        border-top: none;\r\n        border-bottom: 2px solid #e9ecef;\r\n" +
"        font-size: 0.85rem;\r\n        text-transform: uppercase;\r\n        color: #6c757d;\r\n        font-weight: 700;\r\n" +
"        padding: 15px;\r\n    }\r\n\r\n    .table-modern tbody td {\r\n        vertical-align: middle;\r\n        padding: 15px;\r\n" +
"        border-top: 1px solid #f1f3f5;\r\n    }\r\n\r\n    .class-title {\r\n        color: #004494; /* Brand Primary */\r\n" +
"        font-weight: 700;\r\n        font-size: 1rem;\r\n    }\r\n\r\n    .badge-soft {\r\n        padding: 6px 10px;\r\n" +
"        border-radius: 6px;\r\n        font-weight: 600;\r\n        font-size: 0.85rem;\r\n    }\r\n\r\n" +
"    .badge-soft-secondary {\r\n        background-color: #e2e3e5;\r\n        color: #383d41;\r\n    }\r\n\r\n" +
"    .badge-soft-success {\r\n        background-color: #d4edda;\r\n        color: #155724;\r\n    }\r\n\r\n" +
"    .btn-scan {\r\n        border-radius: 50px;\r\n        padding: 6px 20px;\r\n        font-weight: 600;\r\n" +
"        transition: all 0.2s;\r\n    }\r\n\r\n        .btn-scan:hover {\r\n            transform: translateY(-2px);\r\n" +
"            box-shadow: 0 4px 10px rgba(0, 68, 148, 0.2);\r\n        }\r\n\r\n    /* Style cho nút copy */\r\n" +
"    .btn-icon-copy {\r\n        width: 36px;\r\n        height: 36px;\r\n        border-radius: 50%;\r\n        display: flex;\r\n" +
"        align-items: center;\r\n        justify-content: center;\r\n        background-color: #f1f3f5;\r\n        color: #6c757d;\r\n" +
"        border: none;\r\n        transition: all 0.2s;\r\n        cursor: pointer;\r\n    }\r\n\r\n" +
"        .btn-icon-copy:hover {\r\n            background-color: #e2e6ea;\r\n            color: #004494;\r\n        }\r\n\r\n" +
"        .btn-icon-copy:active {\r\n            transform: scale(0.95);\r\n        }\r\n\r\n    .btn-stat-link {\r\n" +
"        cursor: pointer;\r\n        text-decoration: none;\r\n        transition: transform 0.2s;\r\n        display: inline-block;\r\n    }\r\n\r\n" +
"        .btn-stat-link:hover {\r\n            transform: scale(1.1);\r\n            text-decoration: none;\r\n        }\r\n\r\n" +
"    /* Modal Styles */\r\n    .modal-content {\r\n        border-radius: 12px;\r\n        border: none;\r\n" +
"        box-shadow: 0 10px 30px rgba(0,0,0,0.2);\r\n    }\r\n\r\n    .modal-header {\r\n        background-color: #f8f9fa;\r\n" +
"        border-radius: 12px 12px 0 0;\r\n        border-bottom: 1px solid #eee;\r\n    }\r\n\r\n    .table-detail th {\r\n" +
"        font-size: 0.8rem;\r\n        text-transform: uppercase;\r\n        color: #666;\r\n        background: #f9f9f9;\r\n    }\r\n\r\n" +
"    .table-detail td {\r\n        font-size: 0.9rem;\r\n        vertical-align: middle;\r\n    }\r\n</style>\r\n\r\n<div");

WriteLiteral(" class=\"container-fluid py-4\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row align-items-center mb-4\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-md-6\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"font-weight-bold text-dark mb-1\"");

WriteLiteral(">Quản lý Điểm danh</h4>\r\n            <p");

WriteLiteral(" class=\"text-muted mb-0 small\"");

WriteLiteral(">Theo dõi tình trạng check-in theo thời gian thực</p>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"col-md-6 text-md-right\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"position-relative d-inline-block w-100\"");

WriteLiteral(" style=\"max-width: 400px;\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"text\"");

// The id searchInput is read by filterTable to get the current filter text, so renaming it breaks
// the search.
WriteLiteral(" id=\"searchInput\"");

WriteLiteral(" class=\"form-control search-pill\"");

WriteLiteral(" placeholder=\"Tìm kiếm lớp học...\"");

// filterTable runs on every key release. It upper-cases the input and, for each body row, hides
// the row unless the text appears in the second cell (class name and ID) or the third cell (time
// and room). An empty box matches every row, because indexOf of an empty string is 0.
WriteLiteral(" onkeyup=\"filterTable()\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fas fa-search position-absolute text-muted\"");

WriteLiteral(" style=\"right: 15px; top: 11px;\"");

WriteLiteral("></i>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"card card-modern\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"card-body p-0\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table table-hover table-modern mb-0\"");

// filterTable looks this table up by id and walks all of its tr elements starting at index 1,
// which skips the single header row written below.
WriteLiteral(" id=\"tableCheckin\"");

// The column order here fixes the cell indexes that filterTable uses. Cell 0 is the copy button,
// cell 1 is the activity info and cell 2 is place and time. Inserting a column before these would
// make the search read the wrong cells.
WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            <th");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(" style=\"width: 50px;\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fas fa-link\"");

WriteLiteral("></i></th>\r\n                            <th");

WriteLiteral(" style=\"width: 35%;\"");

WriteLiteral(">Thông tin Hoạt động</th>\r\n                            <th");

WriteLiteral(" style=\"width: 20%;\"");

WriteLiteral(">Địa điểm & Thời gian</th>\r\n                            <th");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(" style=\"width: 10%;\"");

WriteLiteral(">Đăng ký</th>\r\n                            <th");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(" style=\"width: 10%;\"");

WriteLiteral(">Check-in</th>\r\n                            <th");

WriteLiteral(" style=\"width: 15%;\"");

WriteLiteral(">Tiến độ</th>\r\n                            <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(" style=\"width: 10%;\"");

WriteLiteral(">Thao tác</th>\r\n                        </tr>\r\n                    </thead>\r\n                    <tbody>\r\n");



#line 213 "..\..\Views\Regist\Index.cshtml"
 // Each element produces exactly one table row. Nothing is sorted or grouped, so rows appear in
 // the order the model supplies them.
 foreach (var item in Model)
{
    // Passing the request scheme makes Url.Action return an absolute URL. The copy button and the
    // Scan link need that, because a relative path would be useless once pasted elsewhere. The
    // class id is the Scanner action's route id (/Regist/Scanner/{id}).
    var checkinUrl = Url.Action("Scanner", "Regist", new { id = item.ClassId }, Request.Url.Scheme);

    // Logic màu sắc progress bar
    progress = item.RegistCount > 0 ? ((double)item.CheckinCount / item.RegistCount) * 100 : 0;
    // Thresholds: below 30 is red, 30 up to but not including 70 is amber, 70 and above is green.
    // For example, 12 check-ins out of 40 registrations gives 30.0, which is amber. 28 out of 40
    // gives 70.0, which is green. A class with zero registrations gets 0 and shows red. More
    // check-ins than registrations gives a value above 100.
    progressClass = progress < 30 ? "bg-danger" : (progress < 70 ? "bg-warning" : "bg-success");
    // Uses the same thresholds as the bar color so the percentage label always matches the bar.
    // Changing one cut-off without the other would make them disagree.
    textClass = progress < 30 ? "text-danger" : (progress < 70 ? "text-warning" : "text-success");

            
            #line default
            #line hidden
// Each row opens with the copy-button cell. The row's cells must stay in the header's order so the
// filter indexes and column widths line up.
WriteLiteral("                            <tr>\r\n                                <td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" class=\"btn-icon-copy\"");

// Produces onclick="copyLink('<absolute scan URL>', this)". Passing this hands the button itself
// to the script, so that after a successful copy showCopySuccess can swap the icon to a green tick
// and restore it 2000 ms later. When navigator.clipboard is absent, copyLink copies through an
// off-screen textarea instead.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 5690), Tuple.Create("\"", 5726)
            
            #line 225 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 5700), Tuple.Create("copyLink(\'", 5700), true)
            
            #line 225 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 5710), Tuple.Create<System.Object, System.Int32>(checkinUrl
            
            #line default
            #line hidden
, 5710), false)
, Tuple.Create(Tuple.Create("", 5718), Tuple.Create("\',", 5718), true)
, Tuple.Create(Tuple.Create(" ", 5720), Tuple.Create("this)", 5721), true)
);

WriteLiteral(" title=\"Copy Link Scan\"");

WriteLiteral("><i");

WriteLiteral(" class=\"far fa-copy\"");

WriteLiteral("></i></button>\r\n                                </td>\r\n                                <td>\r\n " +
"                                   <div");

WriteLiteral(" class=\"class-title\"");

WriteLiteral(">");

            
            #line 228 "..\..\Views\Regist\Index.cshtml"
                                                 // Write HTML-encodes the class name, so markup
                                                 // characters in a name are shown as text. This cell
                                                 // is one of the two that filterTable searches.
                                                 Write(item.ClassName);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <div");

WriteLiteral(" class=\"small text-muted mt-1\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fas fa-fingerprint mr-1\"");

WriteLiteral("></i>ID: ");

            
            #line 229 "..\..\Views\Regist\Index.cshtml"
                                                                       // The numeric ID sits in the same cell as the name,
                                                                       // so typing an ID in the search box also matches the
                                                                       // row.
                                                                       Write(item.ClassId);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                </td>\r\n                                <td" +
">\r\n                                    <div");

WriteLiteral(" class=\"font-weight-bold text-dark\"");

WriteLiteral(">");

            
            #line 232 "..\..\Views\Regist\Index.cshtml"
                                                          // The time and the room below share the third cell,
                                                          // the second cell that filterTable searches, so
                                                          // either can be used as a filter term.
                                                          Write(item.TimeStr);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                    <div");

WriteLiteral(" class=\"small text-secondary mt-1\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fas fa-map-marker-alt text-danger mr-1\"");

WriteLiteral("></i> ");

            
            #line 233 "..\..\Views\Regist\Index.cshtml"
                                                                      Write(item.Room);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                </td>\r\n\r\n                                <" +
"td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" class=\"badge badge-soft badge-soft-secondary btn-stat-link\"");

// Produces showDetail(<id>, 'regist', '<name>'). JavaScriptStringEncode escapes quotes and
// backslashes in the class name, so an apostrophe cannot end the single-quoted string early.
// WriteAttribute then HTML-encodes the dynamic parts for the attribute context. The name only
// becomes the popup title after the 'Danh sách Đăng ký: ' prefix.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 6607), Tuple.Create("\"", 6671)
            
            #line 236 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 6617), Tuple.Create("showDetail(", 6617), true)
            
            #line 236 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 6628), Tuple.Create<System.Object, System.Int32>(item.ClassId
            
            #line default
            #line hidden
, 6628), false)
, Tuple.Create(Tuple.Create("", 6641), Tuple.Create(",", 6641), true)
, Tuple.Create(Tuple.Create(" ", 6642), Tuple.Create("\'regist\',", 6643), true)
, Tuple.Create(Tuple.Create(" ", 6652), Tuple.Create("\'", 6653), true)
            
            #line 236 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 6654), Tuple.Create<System.Object, System.Int32>(System.Web.HttpUtility.JavaScriptStringEncode(item.ClassName)
            
            #line default
            #line hidden
, 6654), false)
, Tuple.Create(Tuple.Create("", 6669), Tuple.Create("\')", 6669), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 238 "..\..\Views\Regist\Index.cshtml"
                                   // The visible count is just RegistCount. The list loaded in the
                                   // popup is fetched separately, so its footer total can differ
                                   // if the data changed after the page rendered.
                                   Write(item.RegistCount);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </span>\r\n                                </td" +
">\r\n\r\n                                <td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" class=\"badge badge-soft badge-soft-success btn-stat-link\"");

// Identical to the registration badge except for the type argument 'checkin'. That argument makes
// showDetail call the check-in list action and build a four-column header with a check-in time
// column.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 6977), Tuple.Create("\"", 7042)
            
            #line 242 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 6987), Tuple.Create("showDetail(", 6987), true)
            
            #line 242 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 6998), Tuple.Create<System.Object, System.Int32>(item.ClassId
            
            #line default
            #line hidden
, 6998), false)
, Tuple.Create(Tuple.Create("", 7011), Tuple.Create(",", 7011), true)
, Tuple.Create(Tuple.Create(" ", 7012), Tuple.Create("\'checkin\',", 7013), true)
, Tuple.Create(Tuple.Create(" ", 7023), Tuple.Create("\'", 7024), true)
            
            #line 242 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 7025), Tuple.Create<System.Object, System.Int32>(System.Web.HttpUtility.JavaScriptStringEncode(item.ClassName)
            
            #line default
            #line hidden
, 7025), false)
, Tuple.Create(Tuple.Create("", 7040), Tuple.Create("\')", 7040), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 244 "..\..\Views\Regist\Index.cshtml"
                                   Write(item.CheckinCount);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </span>\r\n                                </td" +
">\r\n\r\n                                <td>\r\n                                    <div");

WriteLiteral(" class=\"d-flex align-items-center\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"progress flex-grow-1\"");

WriteLiteral(" style=\"height: 8px; border-radius: 10px; background-color: #f0f0f0;\"");

WriteLiteral(">\r\n                                            <div");

// Combines the fixed progress-bar class with the color chosen above, giving values such as
// "progress-bar bg-warning".
WriteAttribute("class", Tuple.Create(" class=\"", 7500), Tuple.Create("\"", 7535)
, Tuple.Create(Tuple.Create("", 7508), Tuple.Create("progress-bar", 7508), true)
, Tuple.Create(Tuple.Create(" ", 7520), Tuple.Create<System.Object, System.Int32>(progressClass
            
            #line default
            #line hidden
, 7521), false)
);

WriteLiteral(" role=\"progressbar\"");

// Writes the unrounded percentage as the bar width. For example, 1 of 3 gives width: 33.333…%,
// while the label beside it shows the rounded value.
WriteAttribute("style", Tuple.Create(" style=\"", 7555), Tuple.Create("\"", 7601)
, Tuple.Create(Tuple.Create("", 7563), Tuple.Create("width:", 7563), true)
, Tuple.Create(Tuple.Create(" ", 7569), Tuple.Create<System.Object, System.Int32>(progress
            
            #line default
            #line hidden
, 7570), false)
, Tuple.Create(Tuple.Create("", 7578), Tuple.Create("%;", 7578), true)
, Tuple.Create(Tuple.Create(" ", 7580), Tuple.Create("border-radius:", 7581), true)
, Tuple.Create(Tuple.Create(" ", 7595), Tuple.Create("10px;", 7596), true)
);

WriteLiteral("></div>\r\n                                        </div>\r\n                              " +
"          <span");

WriteAttribute("class", Tuple.Create(" class=\"", 7704), Tuple.Create("\"", 7750)
, Tuple.Create(Tuple.Create("", 7712), Tuple.Create("ml-2", 7712), true)
, Tuple.Create(Tuple.Create(" ", 7716), Tuple.Create("small", 7717), true)
, Tuple.Create(Tuple.Create(" ", 7722), Tuple.Create("font-weight-bold", 7723), true)
, Tuple.Create(Tuple.Create(" ", 7739), Tuple.Create<System.Object, System.Int32>(textClass
            
            #line default
            #line hidden
, 7740), false)
);

WriteLiteral(" style=\"min-width: 35px; text-align:right;\"");

WriteLiteral(">");

            
            #line 254 "..\..\Views\Regist\Index.cshtml"
                                                                                                                            // Math.Round with no mode rounds halves to the even
                                                                                                                            // neighbor. 12.5 shows as 12 and 13.5 as 14, while 1
                                                                                                                            // of 3 (33.33) shows as 33.
                                                                                                                            Write(Math.Round(progress, 0));

            
            #line default
            #line hidden
WriteLiteral("%</span>\r\n                                    </div>\r\n                               " +
" </td>\r\n                                <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">\r\n                                    <a");

// Uses the same absolute scanner URL as the copy button, so the copied link and the Scan link
// always open the same page. target _blank keeps this list open in the original tab.
WriteAttribute("href", Tuple.Create(" href=\"", 8006), Tuple.Create("\"", 8021)
            
            #line 257 "..\..\Views\Regist\Index.cshtml"
, Tuple.Create(Tuple.Create("", 8013), Tuple.Create<System.Object, System.Int32>(checkinUrl
            
            #line default
            #line hidden
, 8013), false)
);

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" class=\"btn btn-outline-primary btn-sm btn-scan\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fas fa-qrcode mr-1\"");

WriteLiteral("></i> Scan</a>\r\n                                </td>\r\n                            </" +
"tr>\r\n");



#line 260 "..\..\Views\Regist\Index.cshtml"
}

            
            #line default
            #line hidden
// Closes the table and starts the detail popup. Its empty elements modalTitle, modalHeaderRow,
// modalBody and modalCount are filled by showDetail each time a count badge is clicked.
WriteLiteral("                    </tbody>\r\n                </table>\r\n            </div>\r\n    " +
"    </div>\r\n    </div>\r\n</div>\r\n\r\n<div");

// The popup starts hidden and is opened by showDetail through the Bootstrap modal('show') call.
// The two data-dismiss buttons below close it without any script of this page.
WriteLiteral(" class=\"modal fade\"");

WriteLiteral(" id=\"detailModal\"");

WriteLiteral(" tabindex=\"-1\"");

WriteLiteral(" role=\"dialog\"");

WriteLiteral(" aria-hidden=\"true\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"modal-dialog modal-lg modal-dialog-centered\"");

WriteLiteral(" role=\"document\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n                <h5");

WriteLiteral(" class=\"modal-title font-weight-bold text-primary\"");

WriteLiteral(" id=\"modalTitle\"");

WriteLiteral(">Chi tiết</h5>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"close\"");

WriteLiteral(" data-dismiss=\"modal\"");

WriteLiteral(" aria-label=\"Close\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" aria-hidden=\"true\"");

WriteLiteral(">&times;</span>\r\n                </button>\r\n            </div>\r\n            <div" +
"");

WriteLiteral(" class=\"modal-body p-0\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"table-responsive\"");

// Caps the list at 500px and scrolls it. The sticky-top header written next keeps the column
// titles visible while long lists scroll.
WriteLiteral(" style=\"max-height: 500px; overflow-y: auto;\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table table-striped table-detail mb-0\"");

WriteLiteral(">\r\n                        <thead");

WriteLiteral(" class=\"thead-light sticky-top\"");

WriteLiteral(" style=\"z-index: 1;\"");

WriteLiteral(">\r\n                            <tr");

// Left empty on purpose. showDetail replaces this row's contents on every open, because sign-up
// and check-in lists have different columns.
WriteLiteral(" id=\"modalHeaderRow\"");

WriteLiteral(">\r\n                            </tr>\r\n                        </thead>\r\n        " +
"                <tbody");

WriteLiteral(" id=\"modalBody\"");

WriteLiteral(">\r\n                        </tbody>\r\n                    </table>\r\n          " +
"      </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-footer bg-light py-2\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"mr-auto small text-muted\"");

// Cleared when the popup opens and set to the total number of returned people once the list loads.
// It stays empty if the request fails.
WriteLiteral(" id=\"modalCount\"");

WriteLiteral("></span>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-secondary btn-sm\"");

WriteLiteral(" data-dismiss=\"modal\"");

// The script's showDetail picks its data URL from the two action paths written next. The type
// argument selects between them, and $.getJSON then sends classId as a query-string parameter.
WriteLiteral(">Đóng</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<s" +
"cript>\r\n    // Hàm hiển thị Modal Chi tiết\r\n    function showDetail(classId, type," +
" className) {\r\n        var url = type === \'regist\' ? \'");

            
            #line 324 "..\..\Views\Regist\Index.cshtml"
                                 // Url.Action with no route values yields the bare path of the
                                 // sign-up list action. The class id is not part of this path; it
                                 // travels as the classId query parameter.
                                 Write(Url.Action("GetRegistList", "Regist"));

            
            #line default
            #line hidden
WriteLiteral("\' : \'");

            
            #line 324 "..\..\Views\Regist\Index.cshtml"
                                                                             // The path of the check-in list action, used when
                                                                             // the type argument is anything other than 'regist'.
                                                                             Write(Url.Action("GetCheckinList", "Regist"));

            
            #line default
            #line hidden
// The spinner row spans 5 columns, which matches the widest header (sign-up view: #, name, email,
// phone, school). The check-in view has only 4 columns, and the extra span is harmless. The data
// callback reads FULLNAME, EMAIL, PHONE, SCHOOL and CheckinTime, so the JSON must use those exact
// property names. Every field passes through escapeHtml before it is concatenated into markup. The
// count in the footer is cleared when the popup opens and set once the list arrives.
WriteLiteral(@"';
        var title = type === 'regist' ? 'Danh sách Đăng ký: ' : 'Lịch sử Check-in: ';

        $('#modalTitle').text(title + className);
        $('#modalBody').html('<tr><td colspan=""5"" class=""text-center py-4""><i class=""fas fa-spinner fa-spin fa-2x text-muted""></i></td></tr>');
        $('#modalCount').text('');

        // Setup Header Table
        var headerHtml = '<th class=""pl-4"">#</th><th>Họ tên</th><th>Email</th>';
        if (type === 'regist') {
            headerHtml += '<th>SĐT</th><th>Trường</th>';
        } else {
            headerHtml += '<th>Thời gian check-in</th>';
        }
        $('#modalHeaderRow').html(headerHtml);

        $('#detailModal').modal('show');

        // Gọi API lấy dữ liệu
        $.getJSON(url, { classId: classId }, function(data) {
            var html = '';
            if (data.length === 0) {
                html = '<tr><td colspan=""5"" class=""text-center py-3 text-muted"">Chưa có dữ liệu</td></tr>';
            } else {
                $.each(data, function(i, item) {
                    html += '<tr>';
                    html += '<td class=""pl-4 font-weight-bold text-muted"">' + (i + 1) + '</td>';
                    html += '<td class=""font-weight-bold text-primary"">' + escapeHtml(item.FULLN" +
"AME || \'N/A\') + \'</td>\';\r\n                    html += \'<td>\' + escapeHtml(item.EMAIL " +
"|| \'\') + \'</td>\';\r\n\r\n                    if (type === \'regist\') {\r\n            " +
"            html += \'<td>\' + escapeHtml(item.PHONE || \'\') + \'</td>\';\r\n                     " +
"       html += \'<td class=\"small\">\' + escapeHtml(item.SCHOOL || \'\') + \'</td>\';\r\n       " +
"             } else {\r\n                        html += \'<td class=\"text-success fon" +
"t-weight-bold\">\' + escapeHtml(item.CheckinTime) + \'</td>\';\r\n                    }\r\n          " +
"          html += \'</tr>\';\r\n                });\r\n            }\r\n            $(" +
"\'#modalBody\').html(html);\r\n            $(\'#modalCount\').text(\'Tổng cộng: \' + dat" +
"a.length + \' người\');\r\n        }).fail(function() {\r\n            $(\'#modalBody\').ht" +
"ml(\'<tr><td colspan=\"5\" class=\"text-center text-danger py-3\">Lỗi tải dữ liệu!</td></" +
"tr>\');\r\n        });\r\n    }\r\n    // Hàm Copy Link\r\n    function copyLink(text, btnElem" +
"ent) {\r\n        // Fallback copy cho trình duyệt cũ hoặc non-secure context\r\n       " +
" if (!navigator.clipboard) {\r\n            var textArea = document.createElement(\"t" +
"extarea\");\r\n            textArea.value = text;\r\n            textArea.style.posit" +
"ion = \"fixed\";\r\n            textArea.style.left = \"-9999px\";\r\n            docume" +
"nt.body.appendChild(textArea);\r\n            textArea.focus();\r\n            textAre" +
"a.select();\r\n            try {\r\n                document.execCommand(\'copy\');\r\n  " +
"              showCopySuccess(btnElement);\r\n            } catch (err) {\r\n           " +
"     alert(\'Không thể copy link.\');\r\n            }\r\n            document.body.re" +
"moveChild(textArea);\r\n            return;\r\n        }\r\n\r\n        // Copy hiện đại" +
@"
        navigator.clipboard.writeText(text).then(function () {
            showCopySuccess(btnElement);
        }, function (err) {
            alert('Lỗi copy: ' + err);
        });
    }

    // Hiệu ứng khi copy thành công (Đổi icon copy thành dấu tick)
    function showCopySuccess(btnElement) {
        var icon = btnElement.querySelector('i');

        // Đổi sang icon check màu xanh
        icon.className = ""fas fa-check text-success"";
        btnElement.style.backgroundColor = ""#d4edda""; // Màu nền xanh nhạt

        // Sau 2 giây đổi lại như cũ
        setTimeout(function () {
            icon.className = ""far fa-copy"";
            btnElement.style.backgroundColor = """"; // Reset màu nền
        }, 2000);
    }

    function escapeHtml(value) {
        return $('<div>').text(String(value)).html();
    }

    // Hàm lọc dữ liệu bảng
    function filterTable() {
        var input, filter, table, tr, td, i;
        input = document.getElementById(""searchInput"");
        filter = input.value.toUpperCase();
        table = document.getElementById(""tableCheckin"");
        tr = table.getElementsByTagName(""tr"");

        for (i = 1; i < tr.length; i++) { // Bắt đầu từ 1 vì có header
            // T" +
"ìm trong cột Tên lớp (index 1 vì index 0 giờ là cột Copy)\r\n            var tdName =" +
" tr[i].getElementsByTagName(\"td\")[1];\r\n            var tdInfo = tr[i].getElementsB" +
"yTagName(\"td\")[2];\r\n\r\n            if (tdName || tdInfo) {\r\n                var" +
" txtName = tdName.textContent || tdName.innerText;\r\n                var txtInfo =" +
" tdInfo.textContent || tdInfo.innerText;\r\n                if (txtName.toUpperCase" +
"().indexOf(filter) > -1 || txtInfo.toUpperCase().indexOf(filter) > -1) {\r\n         " +
"           tr[i].style.display = \"\";\r\n                } else {\r\n                  " +
"  tr[i].style.display = \"none\";\r\n                }\r\n            }\r\n        }\r\n " +
"   }\r\n</script>");

        }
    }
}
#pragma warning restore 1591
