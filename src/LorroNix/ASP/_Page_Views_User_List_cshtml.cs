/*
 * Renders an attendee management page as an HTML table with one row per USER in the model, a
 * client-side search box, a click-to-copy sign-in link per row and an email-sent status cell.
 * Execute sets the title and layout, writes the fixed header, then writes either a single
 * placeholder row when the model is empty or a numbered row per user in enumeration order. Each
 * row's element ids carry the user's trimmed ID. The inline script, defined as the Scripts
 * section, filters rows by reading cells by position, so the column order in the header and the
 * rows must stay aligned with it.
 */
namespace ASP {
    using LorroNix;
    using LorroNix.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Claims;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Microsoft.AspNet.Identity;
    
    
    #line 3 "..\..\Views\User\List.cshtml"
    /// <summary>
    /// The page path attribute ties this class to its view path so the MVC view engine can find it;
    /// the controller must pass a model assignable to a sequence of USER or the view cannot bind
    /// it.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/User/List.cshtml")]
    public class _Page_Views_User_List_cshtml : System.Web.Mvc.WebViewPage<IEnumerable<LorroNix.Models.USER>> {
        public _Page_Views_User_List_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                // Casts the running HTTP application to global_asax; the cast throws if the
                // application object is of any other type.
                return (global_asax)Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Writes the whole page into the response in document order. Dynamic values go through
        /// Write, which HTML-encodes them, while fixed markup goes through WriteLiteral unchanged.
        /// </summary>
        public override void Execute() {
            
            #line 2 "..\..\Views\User\List.cshtml"
  
    ViewBag.Title = "Quản lý danh sách tham dự";
    // The layout is set before any output is written, so this body and the Scripts section are
    // placed inside that shared layout rather than sent alone.
    Layout = "~/Views/Shared/_LayoutScanner.cshtml";

#line default
#line hidden
WriteLiteral("\r\n\r\n<script");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/qrcodejs/1.0.0/qrcode.min.js\"");

WriteLiteral("></script>\r\n\r\n<div");

WriteLiteral(" class=\"w-full px-4 py-6\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"flex flex-col md:flex-row justify-between items-center mb-6 gap-4\"");

WriteLiteral(">\r\n        <div>\r\n            <h1");

WriteLiteral(" class=\"text-2xl font-bold text-[#004494] font-garamond uppercase\"");

WriteLiteral(">Danh sách Tham dự</h1>\r\n            <p");

WriteLiteral(" class=\"text-sm text-gray-500\"");

WriteLiteral(">Quản lý thông tin đăng ký và gửi email vé mời</p>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"relative w-full md:w-1/3\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"absolute inset-y-0 left-0 pl-3 flex items-center pointer-events-none\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"search\"");

WriteLiteral(" class=\"w-5 h-5 text-gray-400\"");

WriteLiteral("></i>\r\n            </div>\r\n            <input");

WriteLiteral(" type=\"text\"");

// filterTable reads the search text through the id searchInput, so renaming it here needs the same
// change in the script.
WriteLiteral(" id=\"searchInput\"");

WriteLiteral("\r\n                   class=\"block w-full pl-10 pr-3 py-2 border border-gray-300 rou" +
"nded-lg leading-5 bg-white placeholder-gray-500 focus:outline-none focus:pla" +
"ceholder-gray-400 focus:border-blue-300 focus:shadow-outline-blue sm:text-sm" +
" transition duration-150 ease-in-out\"");

WriteLiteral("\r\n                   placeholder=\"Nhập Tên, Email, SĐT hoặc ID...\"");

// Filtering runs on every key release and rescans all rows each time; changes made without a key
// release, such as a mouse paste, do not trigger it.
WriteLiteral("\r\n                   onkeyup=\"filterTable()\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"bg-white rounded-xl shadow-sm border border-gray-200 overflow-hidden\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"overflow-x-auto\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"min-w-full leading-normal\"");

// filterTable uses the id userTable to collect every tr in the table, including the header row,
// which it skips by starting at index 1.
WriteLiteral(" id=\"userTable\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr");

WriteLiteral(" class=\"bg-[#004494] text-white text-left text-xs uppercase font-bold tracking-wi" +
"der\"");

WriteLiteral(">\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 w-12 text-center\"");

WriteLiteral(">#</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">Thông tin cá nhân</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">Đối tượng</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">ID</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">Trường / Lớp</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

WriteLiteral(">QR Code</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

WriteLiteral(">Trạng thái Mail</th>\r\n                    </tr>\r\n                </thead>\r\n     " +
"           <tbody");

WriteLiteral(" class=\"text-gray-700 text-sm divide-y divide-gray-200\"");

WriteLiteral(">\r\n");


#line 74 "..\..\Views\User\List.cshtml"
                     // Model must be non-null because Any is called on it directly; an empty
                     // sequence produces a single placeholder row instead of user rows.
                     if (!Model.Any())
                    {

#line default
#line hidden
WriteLiteral("                        <tr>\r\n                            <td");

// The span of 7 matches the seven header columns. This row has only one cell, so filterTable finds
// no second or fourth cell, leaves the row alone and never counts it as a match.
WriteLiteral(" colspan=\"7\"");

WriteLiteral(" class=\"px-5 py-8 text-center text-gray-500 italic\"");

WriteLiteral(">Chưa có dữ liệu người dùng.</td>\r\n                        </tr>\r\n");


#line 77 "..\..\Views\User\List.cshtml"
                    }
                    else
                    {
                        // Row numbers start at 1 and follow the model's enumeration order. They
                        // are fixed when the page renders, so filtering hides rows without
                        // renumbering the visible ones.
                        int index = 1;

#line default
#line hidden
#line 80 "..\..\Views\User\List.cshtml"
                         foreach (var item in Model)
                        {

#line default
#line hidden
WriteLiteral("                            <tr");

WriteLiteral(" class=\"hover:bg-blue-50 transition duration-150\"");

// The row id is row- plus the trimmed ID, so an ID of "A1 " gives row-A1. ID must be non-null
// because Trim is called on it. The qrcode- and status- ids use the same trimmed value, so all of
// one user's elements share a suffix.
WriteAttribute("id", Tuple.Create(" id=\"", 2774), Tuple.Create("\"", 2798)
, Tuple.Create(Tuple.Create("", 2779), Tuple.Create("row-", 2779), true)
, Tuple.Create(Tuple.Create("", 2783), Tuple.Create<System.Object, System.Int32>(item.ID.Trim(), 2783), false)
);

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4 text-center text-gray-400\"");

WriteLiteral(">");


#line 82 "..\..\Views\User\List.cshtml"
                                                                     // The post-increment writes the current number and
                                                                     // then advances it, so the first row shows 1 and the
                                                                     // second shows 2.
                                                                     Write(index++);

#line default
#line hidden
WriteLiteral("</td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"font-bold text-[#004494] text-base\"");

WriteLiteral(">");


#line 85 "..\..\Views\User\List.cshtml"
                                                              // Write HTML-encodes the name, so a character such
                                                              // as < shows as text; a null value writes nothing.
                                                              Write(item.FULLNAME);

#line default
#line hidden
WriteLiteral("</div>\r\n                                    <div");

WriteLiteral(" class=\"text-xs text-gray-500 flex items-center gap-1\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"mail\"");

WriteLiteral(" class=\"w-3 h-3\"");

WriteLiteral("></i> ");


#line 87 "..\..\Views\User\List.cshtml"
                                                          // The email and phone sit in the same second cell as
                                                          // the name, so one search term is matched against
                                                          // all three at once.
                                                          Write(item.EMAIL);

#line default
#line hidden
WriteLiteral("\r\n                                    </div>\r\n                                    <" +
"div");

WriteLiteral(" class=\"text-xs text-gray-500 flex items-center gap-1 mt-0.5\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"phone\"");

WriteLiteral(" class=\"w-3 h-3\"");

WriteLiteral("></i> ");


#line 90 "..\..\Views\User\List.cshtml"
                                                          Write(item.PHONE);

#line default
#line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </t" +
"d>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n");


#line 94 "..\..\Views\User\List.cshtml"
                                     // This is an exact, case-sensitive comparison. Only these two
                                     // values get the green badge; any other text, including null,
                                     // falls through to the purple badge, which still shows the
                                     // raw value.
                                     if (item.STUDENT == "Học sinh" || item.STUDENT == "HS Bus Tour")
                                    {

#line default
#line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"bg-green-100 text-green-800 px-2 py-1 rounded-full text-xs font-semibo" +
"ld\"");

WriteLiteral(">");


#line 96 "..\..\Views\User\List.cshtml"
                                                                                                                          Write(item.STUDENT);

#line default
#line hidden
WriteLiteral("</span>\r\n");


#line 97 "..\..\Views\User\List.cshtml"
                                    }
                                    else
                                    {

#line default
#line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"bg-purple-100 text-purple-800 px-2 py-1 rounded-full text-xs font-semi" +
"bold\"");

WriteLiteral(">");


#line 99 "..\..\Views\User\List.cshtml"
                                                                                                                          Write(item.STUDENT);

#line default
#line hidden
WriteLiteral("</span>\r\n");


#line 100 "..\..\Views\User\List.cshtml"
                                    }

#line default
#line hidden
WriteLiteral("                                </td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"text-xs font-mono font-bold text-gray-600\"");

WriteLiteral(">");


#line 104 "..\..\Views\User\List.cshtml"
                                                                   // The untrimmed ID is displayed here, and this
                                                                   // fourth cell's text is what filterTable searches,
                                                                   // while the element ids and the copy link use the
                                                                   // trimmed form.
                                                                   Write(item.ID);

#line default
#line hidden
WriteLiteral("</div>\r\n                                </td>\r\n\r\n                                " +
"<td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"text-xs\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"font-medium\"");

WriteLiteral(">");


#line 107 "..\..\Views\User\List.cshtml"
                                                          Write(item.SCHOOL);

#line default
#line hidden
WriteLiteral("</div>\r\n                                        <div");

WriteLiteral(" class=\"text-gray-400\"");

WriteLiteral(">CITY: ");


#line 108 "..\..\Views\User\List.cshtml"
                                                                 // The CITY: label is written even when the city is
                                                                 // empty, in which case only the label appears.
                                                                 Write(item.CITY);

#line default
#line hidden
WriteLiteral("</div>\r\n                                    </div>\r\n                               " +
" </td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"inline-block cursor-pointer group relative\"");

// A click passes copyLinkToClipboard a sign-in URL whose last path segment is the trimmed ID; the
// dynamic part is attribute-encoded and the fixed prefix is written as is. After a successful copy
// the script appends a toast and makes it visible 10 ms later, so the CSS transition has a
// starting state. The toast fades again after 2000 ms and is removed 300 ms after that, matching
// its 300 ms transition. If the copy fails, the script logs the error and shows an alert.
WriteAttribute("onclick", Tuple.Create("\r\n                                         onclick=\"", 5021), Tuple.Create("\"", 5159)
, Tuple.Create(Tuple.Create("", 5073), Tuple.Create("copyLinkToClipboard(\'https://portal.example/Account/SignI" +
"n/", 5073), true)
 , Tuple.Create(Tuple.Create("", 5142), Tuple.Create<System.Object, System.Int32>(item.ID.Trim(), 5142), false)
 , Tuple.Create(Tuple.Create("", 5157), Tuple.Create("\')", 5157), true)
);

WriteLiteral(">\r\n\r\n                                        <div");

// The tooltip stays hidden until the pointer is over the enclosing group element; only CSS classes
// control this, with no script.
WriteLiteral(" class=\"absolute bottom-full left-1/2 transform -translate-x-1/2 mb-1 hidden gro" +
"up-hover:block bg-gray-800 text-white text-[10px] py-1 px-2 rounded whitespac" +
"e-nowrap z-10 opacity-90 shadow-lg\"");

WriteLiteral(">\r\n                                            Click để copy link\r\n              " +
"                          </div>\r\n\r\n                                        <div");

// This box gets a per-user id built the same way as the row id.
WriteAttribute("id", Tuple.Create(" id=\"", 5562), Tuple.Create("\"", 5589)
, Tuple.Create(Tuple.Create("", 5567), Tuple.Create("qrcode-", 5567), true)
, Tuple.Create(Tuple.Create("", 5574), Tuple.Create<System.Object, System.Int32>(item.ID.Trim(), 5574), false)
);

WriteLiteral(" class=\"p-1 bg-white border border-gray-200 rounded hover:border-[#004494] tr" +
"ansition-colors duration-200\"");

WriteLiteral("> <i");

WriteLiteral(" data-lucide=\"qr-code\"");

WriteLiteral(" class=\"w-8 h-8\"");

WriteLiteral("></i></div>\r\n                                    </div>\r\n                       " +
"             \r\n                                </td>\r\n\r\n                                <" +
"td");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

// The mail status cell is identified by status- plus the trimmed ID, following the same pattern as
// the row and QR ids.
WriteAttribute("id", Tuple.Create(" id=\"", 6333), Tuple.Create("\"", 6360)
, Tuple.Create(Tuple.Create("", 6338), Tuple.Create("status-", 6338), true)
, Tuple.Create(Tuple.Create("", 6345), Tuple.Create<System.Object, System.Int32>(item.ID.Trim(), 6345), false)
);

WriteLiteral(">\r\n");


#line 125 "..\..\Views\User\List.cshtml"
                                     // Only a true value shows the sent badge and timestamp.
                                     // False, or null if the property is nullable, shows the
                                     // not-sent badge.
                                     if (item.IsEmailSent == true)
                                    {

#line default
#line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"inline-flex items-center gap-1 text-green-600 font-medium text-xs\"");

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" data-lucide=\"check-circle\"");

WriteLiteral(" class=\"w-3 h-3\"");

WriteLiteral("></i> Đã gửi\r\n                                        </span>\r\n");

WriteLiteral("                                        <div");

WriteLiteral(" class=\"text-[10px] text-gray-400 mt-1\"");

WriteLiteral(">");


#line 130 "..\..\Views\User\List.cshtml"
                                                                                  // The format gives a two-digit day and month
                                                                                  // followed by the 24-hour hour and minute, with no
                                                                                  // year. A null date formats as an empty string and
                                                                                  // leaves this line blank.
                                                                                  Write(String.Format("{0:dd/MM HH:mm}", item.EmailSentDate));

#line default
#line hidden
WriteLiteral("</div>\r\n");


#line 131 "..\..\Views\User\List.cshtml"
                                    }
                                    else
                                    {

#line default
#line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"inline-flex items-center gap-1 text-gray-400 text-xs\"");

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" data-lucide=\"circle\"");

WriteLiteral(" class=\"w-3 h-3\"");

WriteLiteral("></i> Chưa gửi\r\n                                        </span>\r\n");


#line 136 "..\..\Views\User\List.cshtml"
                                    }

#line default
#line hidden
WriteLiteral("                                </td>\r\n                            </" +
"tr>\r\n");


#line 148 "..\..\Views\User\List.cshtml"
                        }
                    }

#line default
#line hidden
WriteLiteral("                </tbody>\r\n            </table>\r\n\r\n            <div");

// noResults starts hidden, and filterTable shows it only when no data row matches the search text.
WriteLiteral(" id=\"noResults\"");

WriteLiteral(" class=\"hidden px-5 py-8 text-center text-gray-500 italic bg-gray-50\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"flex flex-col items-center justify-center\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" data-lucide=\"search-x\"");

WriteLiteral(" class=\"w-8 h-8 mb-2 text-gray-400\"");

WriteLiteral("></i>\r\n                    <span>Không tìm thấy kết quả phù hợp.</span>\r\n   " +
"             </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");


                // The script is registered as the Scripts section, so it is emitted only where the
                // layout renders that section. It uses $ and lucide, which this page does not
                // load, so both must already be on the page when it runs. On document ready it
                // turns every element marked data-lucide into an icon.
                DefineSection("Scripts", () => {
                    // filterTable uppercases the search text and the text of each row's second and
                    // fourth cells, then shows a row when either cell contains the search text, so
                    // matching ignores case. Typing abc, for example, shows a row whose name cell
                    // holds ABC Ltd, and an empty box matches every row. Rows lacking both cells
                    // are skipped. After the scan the noResults box is shown only if nothing
                    // matched, and icons are created again so its icon renders.
                    WriteLiteral(@"
    <script>
        $(document).ready(function () {
            lucide.createIcons();
        });

        // --- HÀM TÌM KIẾM (FILTER TABLE) ---
        function filterTable() {
            // 1. Lấy giá trị input
            var input = document.getElementById(""searchInput"");
            var filter = input.value.toUpperCase();

            // 2. Lấy bảng và các dòng
            var table = document.getElementById(""userTable"");
            var tr = table.getElementsByTagName(""tr"");
            var hasResult = false;

            // 3. Duyệt qua từng dòng (bỏ qua header - bắt đầu từ 1)
            for (var i = 1; i < tr.length; i++) {
                // Xác định các cột muốn tìm kiếm:
                // Cột 1: Thông tin cá nhân (Tên, Email, SĐT)
                // Cột 3: ID

                var tdInfo = tr[i].getElementsByTagName(""td"")[1];
                var tdId = tr[i].getElementsByTagName(""td"")[3];

                if (tdInfo || tdId) {
                    var txtInfo = tdInfo.textContent || tdInfo.innerText;
                    var txtId = tdId.textContent || tdId.innerText;

                    // Kiểm tra xem từ khóa có nằm trong nội dung không
                    if (txtInfo.toUpperCase().indexOf(filter) > -1 || txtId.toUpperCase().indexOf(filter) > -1) {
                        tr[i].style.display = """";
                        hasResult = true;
                    } else {
                        tr[i].style.display = ""none"";
                    }
                }
            }

            // 4. Hiển thị thông báo nếu không có kết quả
            var noResultDiv = document.getElementById(""noResults"");
            if (hasResult) {
                noResultDiv.classList.add(""hidden"");
            } else {
                noResultDiv.classList.remove(""hidden"");
                lucide.createIcons(); // Render lại icon trong thông báo nếu cần
            }
        }

        // --- HÀM COPY LINK ---
        function copyLinkToClipboard(text) {
            navigator.clipboard.writeText(text).then(function () {
                showToastCopy(""Đã sao chép link thành công!"");
            }, function (err) {
                console.error('Lỗi sao chép: ', err);
                alert('Không thể copy link. Vui lòng thử lại thủ công.');
            });
        }

        // --- HÀM HIỂN THỊ TOAST ---
        function showToastCopy(msg) {
            var toast = $('<div class=""fixed bottom-10 left-1/2 transform -translate-x-1/2 bg-gray-800 text-white px-4 py-2 rounded-full shadow-lg text-xs z-50 transition-all duration-300 opacity-0 translate-y-4"">' + msg + '</div>');
            $('body').append(toast);

            // Hiệu ứng hiện lên
            setTimeout(function () {
                toast.removeClass('opacity-0 translate-y-4');
            }, 10);

            // Tự động biến mất sau 2 giây
            setTimeout(function () {
                toast.addClass('opacity-0 translate-y-4');
                setTimeout(function () { toast.remove(); }, 300);
            }, 2000);
        }
    </script>
");
                });
            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
