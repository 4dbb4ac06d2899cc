/*
 * Renders the attendee list page for admins: a header with a batch-send button and a create link,
 * a progress panel that starts with the hidden class, and a table with one row per USER in the
 * model. The page script in the Scripts section calls three server actions by POST: a batch flow
 * that fetches the users to mail and sends to them one at a time, a single send, and a delete.
 * Markup and script share state through element ids built from the trimmed user ID (row-,
 * status-). The script finds rows and status cells by those ids, so the prefixes and the trimming
 * must match on both sides.
 */
namespace ASP
{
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
    
    #line 1 "..\..\Views\User\Index.cshtml"
    using Microsoft.AspNet.Identity;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\User\Index.cshtml"
    using LorroNix.Models;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\User\Index.cshtml"
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/User/Index.cshtml")]
    public partial class _Page_Views_User_Index_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IEnumerable<LorroNix.Models.USER>>
    {
        public _Page_Views_User_Index_cshtml()
        {
        }
        /// <summary>
        /// Casts the request's application object to global_asax. An explicit cast like this throws
        /// InvalidCastException if the running application instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole page in document order. It sets the title and layout, writes the header
        /// and progress panel, then the table body from the model, and last registers the Scripts
        /// section that the layout renders.
        /// </summary>
        public override void Execute()
        {
            
            #line 5 "..\..\Views\User\Index.cshtml"
  
    // Both values are read by the admin layout, so they must be set before the layout renders the
    // body.
    ViewBag.Title = "Quản lý danh sách tham dự";
    // The layout wraps this page's output and is where the Scripts section defined at the end is
    // emitted.
    Layout = "~/Views/Shared/_LayoutAdmin.cshtml";

#line default
#line hidden
// Loads the QR code script ahead of the page markup.
WriteLiteral("\r\n\r\n<script");

// The script tag has no integrity or async attributes, so it loads synchronously before the rest
// of the page is parsed.
WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/qrcodejs/1.0.0/qrcode.min.js\"");

WriteLiteral("></script>\r\n\r\n<div");

WriteLiteral(" class=\"w-full\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"flex flex-col md:flex-row justify-between items-center mb-6 gap-4\"");

WriteLiteral(">\r\n        <div>\r\n            <h1");

WriteLiteral(" class=\"text-2xl font-bold text-[#004494] font-garamond uppercase\"");

WriteLiteral(">Danh sách Tham dự</h1>\r\n            <p");

WriteLiteral(" class=\"text-sm text-gray-500\"");

WriteLiteral(">Quản lý thông tin đăng ký và gửi email vé mời</p>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"flex gap-3\"");

WriteLiteral(">\r\n            <button");

// The batch script binds its click handler to this id and disables the button while a batch is
// running.
WriteLiteral(" id=\"btnSendBatch\"");

WriteLiteral(" class=\"flex items-center gap-2 bg-[#FFC425] text-[#004494] px-4 py-2 rounded-lg" +
" shadow-md hover:bg-yellow-400 transition font-bold\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"mails\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i> Gửi Mail Hàng Loạt\r\n            </button>\r\n            <a");

// Url.Action with only an action name resolves against the current controller. The false flag
// marks the value as non-literal, so it is HTML-encoded when written.
WriteAttribute("href", Tuple.Create(" href=\"", 917), Tuple.Create("\"", 945)
, Tuple.Create(Tuple.Create("", 924), Tuple.Create<System.Object, System.Int32>(Url.Action("Create")
, 924), false)
);

WriteLiteral(" class=\"flex items-center gap-2 bg-[#004494] text-white px-4 py-2 rounded-lg sha" +
"dow-md hover:bg-blue-800 transition\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"user-plus\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i> Thêm mới\r\n            </a>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

// The batch script removes the hidden class from this panel only after the server returns a
// non-empty list to send.
WriteLiteral(" id=\"progressContainer\"");

WriteLiteral(" class=\"hidden mb-6 bg-white p-4 rounded-xl shadow-sm border border-blue-100\"");

WriteLiteral(">\r\n        <h6");

WriteLiteral(" class=\"font-bold text-[#004494] mb-2 flex items-center gap-2\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" data-lucide=\"loader-2\"");

WriteLiteral(" class=\"w-4 h-4 animate-spin\"");

WriteLiteral("></i> Đang xử lý gửi email...\r\n        </h6>\r\n        <div");

WriteLiteral(" class=\"w-full bg-gray-200 rounded-full h-4 mb-2\"");

WriteLiteral(">\r\n            <div");

// sendNext rewrites this bar's width and text to the rounded percentage of users processed so far.
WriteLiteral(" id=\"progressBar\"");

WriteLiteral(" class=\"bg-[#004494] h-4 rounded-full transition-all duration-300 text-[10px] te" +
"xt-white text-center leading-4\"");

WriteLiteral(" style=\"width: 0%\"");

WriteLiteral(">0%</div>\r\n        </div>\r\n        <div");

// sendNext replaces this text with the current position and the recipient's email before each
// request.
WriteLiteral(" id=\"logStatus\"");

WriteLiteral(" class=\"text-xs text-gray-500 font-mono\"");

WriteLiteral(">Đang chuẩn bị...</div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"bg-white rounded-xl shadow-sm border border-gray-200 overflow-hidden\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"overflow-x-auto\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"min-w-full leading-normal\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr");

// The header has seven columns, which is why the empty-state cell below spans seven.
WriteLiteral(" class=\"bg-[#004494] text-white text-left text-xs uppercase font-bold tracking-wid" +
"er\"");

WriteLiteral(">\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 w-12 text-center\"");

WriteLiteral(">#</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">Thông tin cá nhân</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">Đối tượng</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">Trường / Lớp</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

WriteLiteral(">QR Code</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

WriteLiteral(">Trạng thái Mail</th>\r\n                        <th");

WriteLiteral(" class=\"px-5 py-4 text-right\"");

WriteLiteral(" style=\"min-width: 140px;\"");

WriteLiteral(">Hành động</th>\r\n                    </tr>\r\n                </thead>\r\n        " +
"        <tbody");

WriteLiteral(" class=\"text-gray-700 text-sm divide-y divide-gray-200\"");

WriteLiteral(">\r\n");

            
            #line 40 "..\..\Views\User\Index.cshtml"
                     // Any() enumerates the model once here, and the foreach below enumerates it
                     // again. A null model makes Any throw rather than show the empty row.
                     if (!Model.Any())
                    {

#line default
#line hidden
WriteLiteral("                        <tr>\r\n                            <td");

// Seven matches the header column count, so the message cell stretches across the full table
// width.
WriteLiteral(" colspan=\"7\"");

WriteLiteral(" class=\"px-5 py-8 text-center text-gray-500 italic\"");

WriteLiteral(">Chưa có dữ liệu người dùng.</td>\r\n                        </tr>\r\n");

            
            #line 44 "..\..\Views\User\Index.cshtml"
                    }
                    else
                    {
                        // Counts display rows from 1. It is unrelated to the user ID, so numbering
                        // always stays 1..n in model order.
                        int index = 1;
                        foreach (var item in Model)
                        {

#line default
#line hidden
WriteLiteral("                            <tr");

WriteLiteral(" class=\"hover:bg-blue-50 transition duration-150\"");

// The row id is "row-" plus the trimmed ID. The batch script scrolls to it, and deleteUser fades
// it out by it. A null ID throws here when Trim is called.
WriteAttribute("id", Tuple.Create(" id=\"", 3338), Tuple.Create("\"", 3362)
           , Tuple.Create(Tuple.Create("", 3343), Tuple.Create("row-", 3343), true)
           , Tuple.Create(Tuple.Create("", 3347), Tuple.Create<System.Object, System.Int32>(item.ID.Trim()
, 3347), false)
);

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4 text-center text-gray-400\"");

WriteLiteral(">");

            
            #line 50 "..\..\Views\User\Index.cshtml"
                                                                // Post-increment writes the current number first, so
                                                                // the first row shows 1 and the counter is 2 for the
                                                                // next row.
                                                                Write(index++);

#line default
#line hidden
WriteLiteral("</td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"font-bold text-[#004494] text-base\"");

WriteLiteral(">");

            
            #line 52 "..\..\Views\User\Index.cshtml"
                                                            // Write HTML-encodes the value, so names containing
                                                            // markup characters display as text.
                                                            Write(item.FULLNAME);

#line default
#line hidden
WriteLiteral("</div>\r\n                                    <div");

WriteLiteral(" class=\"text-xs text-gray-500 flex items-center gap-1\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"mail\"");

WriteLiteral(" class=\"w-3 h-3\"");

WriteLiteral("></i> ");

            
            #line 54 "..\..\Views\User\Index.cshtml"
                                                     Write(item.EMAIL);

#line default
#line hidden
WriteLiteral("\r\n                                    </div>\r\n                                    <d" +
"iv");

WriteLiteral(" class=\"text-xs text-gray-500 flex items-center gap-1 mt-0.5\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"phone\"");

WriteLiteral(" class=\"w-3 h-3\"");

WriteLiteral("></i> ");

            
            #line 57 "..\..\Views\User\Index.cshtml"
                                                     Write(item.PHONE);

#line default
#line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </td>" +
"\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n");

            
            #line 61 "..\..\Views\User\Index.cshtml"
                                     // Exact, case-sensitive string match. Any other value,
                                     // including null or a different spelling, falls to the parent
                                     // badge in the else branch.
                                     if (item.STUDENT == "Học sinh")
                                    {

#line default
#line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"bg-green-100 text-green-800 px-2 py-1 rounded-full text-xs font-semibol" +
"d\"");

WriteLiteral(">Học sinh</span>\r\n");

            
            #line 64 "..\..\Views\User\Index.cshtml"
                                    }
                                    else
                                    {

#line default
#line hidden
WriteLiteral("                                        <span");

WriteLiteral(" class=\"bg-purple-100 text-purple-800 px-2 py-1 rounded-full text-xs font-semibo" +
"ld\"");

WriteLiteral(">Phụ huynh</span>\r\n");

            
            #line 67 "..\..\Views\User\Index.cshtml"
                                    }

#line default
#line hidden
WriteLiteral("                                </td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"text-xs\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"font-medium\"");

WriteLiteral(">");

            
            #line 71 "..\..\Views\User\Index.cshtml"
                                                        Write(item.SCHOOL);

#line default
#line hidden
WriteLiteral("</div>\r\n                                        <div");

WriteLiteral(" class=\"text-gray-400\"");

WriteLiteral(">Lớp: ");

            
            #line 72 "..\..\Views\User\Index.cshtml"
                                                                    Write(item.CLASS);

#line default
#line hidden
WriteLiteral("</div>\r\n                                    </div>\r\n                                </t" +
"d>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"inline-block cursor-pointer group relative\"");

// Builds the click handler from a fixed sign-in link plus the trimmed ID and passes it to
// copyLinkToClipboard. The ID part is written encoded inside the attribute.
WriteAttribute("onclick", Tuple.Create("\r\n                                         onclick=\"", 5339), Tuple.Create("\"", 5477)
            
            #line 77 "..\..\Views\User\Index.cshtml"
, Tuple.Create(Tuple.Create("", 5391), Tuple.Create("copyLinkToClipboard(\'https://events.example/Account/SignIn/" +
"", 5391), true)
            
            #line 77 "..\..\Views\User\Index.cshtml"
  , Tuple.Create(Tuple.Create("", 5460), Tuple.Create<System.Object, System.Int32>(item.ID.Trim()
, 5460), false)
            
            #line 77 "..\..\Views\User\Index.cshtml"
           , Tuple.Create(Tuple.Create("", 5475), Tuple.Create("\')", 5475), true)
);

WriteLiteral(">\r\n\r\n                                        <div");

// Tooltip shown only while the pointer is over the parent group element.
WriteLiteral(" class=\"absolute bottom-full left-1/2 transform -translate-x-1/2 mb-1 hidden gr" +
"oup-hover:block bg-gray-800 text-white text-[10px] py-1 px-2 rounded whitespace-" +
"nowrap z-10 opacity-90 shadow-lg\"");

WriteLiteral(">\r\n                                            Click để copy link\r\n               " +
"                         </div>\r\n\r\n                                        <div");

// Gives each QR cell a per-user id, "qrcode-" plus the trimmed ID. The cell's only content is a
// Lucide qr-code icon.
WriteAttribute("id", Tuple.Create(" id=\"", 5880), Tuple.Create("\"", 5907)
            
            #line 82 "..\..\Views\User\Index.cshtml"
, Tuple.Create(Tuple.Create("", 5885), Tuple.Create("qrcode-", 5885), true)
            
            #line 82 "..\..\Views\User\Index.cshtml"
           , Tuple.Create(Tuple.Create("", 5892), Tuple.Create<System.Object, System.Int32>(item.ID.Trim()
, 5892), false)
);

WriteLiteral(" class=\"p-1 bg-white border border-gray-200 rounded hover:border-[#004494] tra" +
"nsition-colors duration-200\"");

WriteLiteral("> <i");

WriteLiteral(" data-lucide=\"qr-code\"");

WriteLiteral(" class=\"w-8 h-8\"");

WriteLiteral("></i></div>\r\n                                   \r\n                                  " +
"  </div>\r\n                                    ");

WriteLiteral("\r\n                                </td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4 text-center\"");

// Status cell id, "status-" plus the trimmed ID. Both send flows in the script replace this cell's
// contents with a new badge after a request.
WriteAttribute("id", Tuple.Create(" id=\"", 6688), Tuple.Create("\"", 6715)
           , Tuple.Create(Tuple.Create("", 6693), Tuple.Create("status-", 6693), true)
           , Tuple.Create(Tuple.Create("", 6700), Tuple.Create<System.Object, System.Int32>(item.ID.Trim()
, 6700), false)
);

WriteLiteral(">\r\n");

            
            #line 90 "..\..\Views\User\Index.cshtml"
                                     // Only a value equal to true shows the sent badge and date.
                                     // Anything else shows the not-sent badge.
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

WriteLiteral(" class=\"text-[10px] text-gray-400\"");

WriteLiteral(">");

            
            #line 95 "..\..\Views\User\Index.cshtml"
                                                                         // Day/month and 24-hour time without year. For
                                                                         // example, 5 March at 14:07 prints "05/03 14:07". A
                                                                         // null date formats as an empty string.
                                                                         Write(string.Format("{0:dd/MM HH:mm}", item.EmailSentDate));

#line default
#line hidden
WriteLiteral("</div>\r\n");

            
            #line 96 "..\..\Views\User\Index.cshtml"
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

            
            #line 100 "..\..\Views\User\Index.cshtml"
                                    }

#line default
#line hidden
WriteLiteral("                                </td>\r\n\r\n                                <td");

WriteLiteral(" class=\"px-5 py-4 text-right whitespace-nowrap\"");

WriteLiteral(">\r\n                                    <button");

// Passes the trimmed ID as a quoted JavaScript string. sendMailSingle uses it both for the POST
// and to find the matching status- cell.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 7825), Tuple.Create("\"", 7868)
            
            #line 102 "..\..\Views\User\Index.cshtml"
, Tuple.Create(Tuple.Create("", 7835), Tuple.Create("sendMailSingle(\'", 7835), true)
            
            #line 102 "..\..\Views\User\Index.cshtml"
        , Tuple.Create(Tuple.Create("", 7851), Tuple.Create<System.Object, System.Int32>(item.ID.Trim()
, 7851), false)
            
            #line 102 "..\..\Views\User\Index.cshtml"
                       , Tuple.Create(Tuple.Create("", 7866), Tuple.Create("\')", 7866), true)
);

WriteLiteral(" class=\"text-green-600 hover:text-green-800 transition mr-3\"");

WriteLiteral(" title=\"Gửi vé điện tử\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"send\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i>\r\n                                    </button>\r\n\r\n                                  " +
"  <a");

// The anonymous object becomes the id route value, so the link points at Edit with the trimmed ID.
WriteAttribute("href", Tuple.Create(" href=\"", 8126), Tuple.Create("\"", 8181)
            
            #line 105 "..\..\Views\User\Index.cshtml"
    , Tuple.Create(Tuple.Create("", 8133), Tuple.Create<System.Object, System.Int32>(Url.Action("Edit", new { id = item.ID.Trim() })
            
            #line 105 "..\..\Views\User\Index.cshtml"
                                                     , 8133), false)
);

WriteLiteral(" class=\"text-blue-600 hover:text-[#004494] transition mr-3\"");

WriteLiteral(" title=\"Chỉnh sửa\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"edit-3\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i>\r\n                                    </a>\r\n\r\n                                   " +
" <button");

// deleteUser receives the trimmed ID, which matches the row- id it fades out on success.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 8435), Tuple.Create("\"", 8474)
            
            #line 108 "..\..\Views\User\Index.cshtml"
, Tuple.Create(Tuple.Create("", 8445), Tuple.Create("deleteUser(\'", 8445), true)
            
            #line 108 "..\..\Views\User\Index.cshtml"
         , Tuple.Create(Tuple.Create("", 8457), Tuple.Create<System.Object, System.Int32>(item.ID.Trim()
, 8457), false)
            
            #line 108 "..\..\Views\User\Index.cshtml"
                    , Tuple.Create(Tuple.Create("", 8472), Tuple.Create("\')", 8472), true)
);

WriteLiteral(" class=\"text-red-500 hover:text-red-700 transition\"");

WriteLiteral(" title=\"Xóa người dùng\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" data-lucide=\"trash-2\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i>\r\n                                    </button>\r\n                        " +
"        </td>\r\n                            </tr>\r\n");

            
            #line 113 "..\..\Views\User\Index.cshtml"
                        }
                    }

#line default
#line hidden
WriteLiteral("                </tbody>\r\n            </table>\r\n        </div>\r\n    </div>\r\n</d" +
"iv>\r\n\r\n");

// The lambda's output is captured as the Scripts section, so it is written where the layout
// renders that section rather than at this point in the page.
DefineSection("Scripts", () => {

// The batch handler asks for confirmation, then disables the button before the request. A second
// click cannot start a parallel batch while the list is being fetched or sent.
WriteLiteral("\r\n    <script>\r\n        $(document).ready(function() {\r\n            lucide.createIcons();\r\n\r\n            // --- 1. GỬI MAIL HÀNG LOẠT ---\r\n            $('#btnSendBatch').click(function () {\r\n            if (!confirm('Bạn có chắc chắn muốn gửi email cho tất cả người dùng CHƯA nhận được mail?')) return;\r\n\r\n            // Khóa nút để tránh bấm nhiều lần\r\n            var $btn = $(this);\r\n            $btn.prop('disabled', true).addClass('opacity-50 cursor-not-allowed');\r\n\r\n                $.post('");

// The server-resolved action URL is written directly into the JavaScript string literal the script
// posts to.
Write(Url.Action("GetBatchUsersToSend", "User"));

// sendNext sends one request at a time and moves on only from the previous request's success or
// fail callback, always after a 300 ms timeout. The progress shown counts the user about to be
// sent: with 3 users, the first step shows round(1/3*100) = 33%. When current reaches total, the
// script alerts the totals and reloads the page, which restores the button. An empty list or a
// failed fetch re-enables the button instead.
WriteLiteral("', function (res) {\r\n                var list = res.data;\r\n                if (list && list.length > 0) {\r\n                    $('#progressContainer').removeClass('hidden');\r\n                    var total = list.length;\r\n                    var current = 0;\r\n                    var errorCount = 0;\r\n\r\n                    var sendNext = function () {\r\n                        // Điều kiện dừng\r\n                        if (current >= total) {\r\n                            var msg = 'Hoàn tất! Đã gửi ' + (total - errorCount) + ' email.\\nLỗi: ' + errorCount;\r\n                            alert(msg);\r\n\r\n                            // Chỉ reload nếu Admin bấm OK, hoặc reload sau 2s để họ kịp nhìn kết quả\r\n                            location.reload();\r\n                            return;\r\n                        }\r\n\r\n                        var user = list[current];\r\n                        var percent = Math.round(((current + 1) / total) * 100);\r\n\r\n                        // Cập nhật Progress Bar & Status Log\r\n                        $('#progressBar').css('width', percent + '%').text(percent + '%');\r\n                        $('#logStatus').html('Đang gửi <b>(' + (current + 1) + '/' + total + ')</b> đến: ' + user.EMAIL);\r\n\r\n                        // Tự động cuộn đến dòng đang xử lý (UX)\r\n                        var rowId = '#row-' + user.ID.trim();\r\n                        if ($(rowId).length) {\r\n                            $('html, body').animate({\r\n                                scrollTop: $(rowId).offset().top - 200 // Trừ 200px để không bị che bởi header\r\n                            }, 200);\r\n                        }\r\n\r\n                        // Gửi Request\r\n                        $.post('");

// Each batch request sends the user's untrimmed ID plus indexCounter set to the loop position (0,
// 1, 2, ...). A failed response or network error increments errorCount, marks the row's status
// cell, and the loop still continues.
Write(Url.Action("SendMailSingle", "User"));

// The single send reads the global event object to find the clicked button, swaps its icon for a
// spinner, and restores the original HTML in both the success and failure paths. indexCounter here
// is Math.floor(Math.random()*10), an integer from 0 to 9. copyLinkToClipboard depends on the
// Clipboard API promise: on success it shows a toast that is faded after 2 s and removed 300 ms
// later.
WriteLiteral("', { id: user.ID, indexCounter: current }, function (r) {\r\n                            // Xử lý UI kết quả từng dòng\r\n                            if (r.success) {\r\n                                $('#status-' + user.ID.trim()).html('<span class=\"text-green-600 text-xs font-bold\"><i data-lucide=\"check-circle\" class=\"w-3 h-3 inline\"></i> Vừa gửi</span>');\r\n                            } else {\r\n                                errorCount++;\r\n                                $('#status-' + user.ID.trim()).html('<span class=\"text-red-600 text-xs font-bold\" title=\"'+ r.message +'\"><i data-lucide=\"alert-circle\" class=\"w-3 h-3 inline\"></i> Lỗi</span>');\r\n                            }\r\n\r\n                            // Render lại icon (do vừa chèn html mới có thẻ i data-lucide)\r\n                            if(typeof lucide !== 'undefined') lucide.createIcons();\r\n\r\n                            // --- QUAN TRỌNG: Thêm Delay 300ms để tránh bị Server Mail chặn spam ---\r\n                            current++;\r\n                            setTimeout(sendNext, 300);\r\n\r\n                        }).fail(function() {\r\n                            errorCount++;\r\n                            $('#status-' + user.ID.trim()).html('<span class=\"text-red-600 text-xs font-bold\">Lỗi mạng</span>');\r\n\r\n                            current++;\r\n                            setTimeout(sendNext, 300);\r\n                        });\r\n                    };\r\n\r\n                    // Bắt đầu chạy\r\n                    sendNext();\r\n\r\n                } else {\r\n                    alert('Tất cả người dùng đã được gửi mail (hoặc không có dữ liệu cần gửi).');\r\n                    $btn.prop('disabled', false).removeClass('opacity-50 cursor-not-allowed');\r\n                }\r\n            }).fail(function() {\r\n                alert(\"Lỗi kết nối server không lấy được danh sách.\");\r\n                $btn.prop('disabled', false).removeClass('opacity-50 cursor-not-allowed');\r\n            });\r\n        });\r\n        });\r\n\r\n        function copyLinkToClipboard(text) {\r\n            // Sử dụng Clipboard API hiện đại\r\n            navigator.clipboard.writeText(text).then(function () {\r\n                // Thông báo thành công (Có thể dùng alert hoặc Toast custom của bạn)\r\n                // Ví dụ dùng Alert đơn giản:\r\n                // alert('Đã sao chép link check-in: ' + text);\r\n\r\n                // Hoặc hiển thị thông báo đẹp hơn (Toast nhỏ góc màn hình)\r\n                showToastCopy(\"Đã sao chép link thành công!\");\r\n            }, function (err) {\r\n                console.error('Lỗi sao chép: ', err);\r\n                alert('Không thể copy link. Vui lòng thử lại thủ công.');\r\n            });\r\n        }\r\n\r\n        // Hàm hiển thị thông báo nhỏ (Optional)\r\n        function showToastCopy(msg) {\r\n            // Tạo một element thông báo tạm thời\r\n            var toast = $('<div class=\"fixed bottom-4 left-1/2 transform -translate-x-1/2 bg-gray-800 text-white px-4 py-2 rounded-full shadow-lg text-xs z-50 transition-opacity duration-300\">' + msg + '</div>');\r\n            $('body').append(toast);\r\n\r\n            // Tự động biến mất sau 2 giây\r\n            setTimeout(function () {\r\n                toast.addClass('opacity-0');\r\n                setTimeout(function () { toast.remove(); }, 300);\r\n            }, 2000);\r\n        }\r\n\r\n        // --- 2. GỬI MAIL ĐƠN LẺ ---\r\n        function sendMailSingle(id) {\r\n            if(!confirm('Gửi vé điện tử qua email cho người dùng này?')) return;\r\n\r\n            var btn = $(event.target).closest('button');\r\n            var originalIcon = btn.html();\r\n            btn.html('<i data-lucide=\"loader-2\" class=\"w-5 h-5 animate-spin\"></i>'); // Hiệu ứng loading\r\n            lucide.createIcons();\r\n\r\n            // Truyền indexCounter ngẫu nhiên để server tự đảo mail gửi\r\n            var randomIndex = Math.floor(Math.random() * 10);\r\n\r\n            $.post('");

// Both send flows post to the same SendMailSingle action. They differ only in how indexCounter is
// chosen.
Write(Url.Action("SendMailSingle", "User"));

// On success, deleteUser fades the row out over 300 ms and removes it in the fade callback, so the
// remaining row numbers are not renumbered until the page reloads. On failure, it shows the
// server's message or a connection error.
WriteLiteral("', { id: id, indexCounter: randomIndex }, function(res) {\r\n                if(res.success) {\r\n                    alert('Đã gửi thành công!');\r\n                    $('#status-' + id).html('<span class=\"inline-flex items-center gap-1 text-green-600 font-medium text-xs\"><i data-lucide=\"check-circle\" class=\"w-3 h-3\"></i> Vừa gửi</span>');\r\n                    lucide.createIcons();\r\n                } else {\r\n                    alert('Lỗi: ' + res.message);\r\n                }\r\n                btn.html(originalIcon);\r\n                lucide.createIcons();\r\n            }).fail(function() {\r\n                alert('Lỗi kết nối server.');\r\n                btn.html(originalIcon);\r\n                lucide.createIcons();\r\n            });\r\n        }\r\n\r\n        // --- 3. XÓA NGƯỜI DÙNG ---\r\n        function deleteUser(id) {\r\n            if(!confirm('CẢNH BÁO: Hành động này sẽ xóa người dùng và toàn bộ dữ liệu đăng ký/check-in liên quan.\\n\\nBạn có chắc chắn muốn xóa không?')) return;\r\n\r\n            $.post('");

// The Delete action is expected to return JSON with success and message fields, as both handlers
// read them.
Write(Url.Action("Delete", "User"));

WriteLiteral("', { id: id }, function(res) {\r\n                if(res.success) { // Lưu ý: Controller trả về { success: true }\r\n                    $('#row-' + id).fadeOut(300, function() { $(this).remove(); });\r\n                } else {\r\n                    alert('Không thể xóa: ' + res.message);\r\n                }\r\n            }).fail(function() {\r\n                alert('Lỗi kết nối server.');\r\n            });\r\n        }\r\n    </script>\r\n");

});

        }
    }
}
#pragma warning restore 1591
