/*
 * Renders the admin edit form for one USER record as HTML. It sets the page title and admin
 * layout, then writes a breadcrumb, a header showing the user's full name and ID, and a form. The
 * form holds an anti-forgery token, hidden fields for values the user cannot edit, text and
 * drop-down inputs, and a read-only panel that shows email status. The markup is written strictly
 * in sequence into the response. The form, opened by BeginForm, is closed when its using block
 * ends. A "Scripts" section runs lucide.createIcons so that every `<i data-lucide>` placeholder in
 * the markup becomes an icon.
 */
#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Dynamic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
    using LorroNix.Models;
    
    #line default
    #line hidden
    
    #line 2 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                        
    
    #line default
    #line hidden
    using System.IO;
    using System.Web;
    
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// Binds this class to the view path "~/Views/User/Edit.cshtml", so a request for that view
    /// resolves to this type and its model type, USER.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/User/Edit.cshtml")]
    public class _Page_Views_User_Edit_cshtml : System.Web.Mvc.WebViewPage<LorroNix.Models.USER>
    {
        public _Page_Views_User_Edit_cshtml()
        {
        }
#line hidden

        /// <summary>
        /// Exposes the running application object as global_asax through an explicit cast, which
        /// throws InvalidCastException if the application instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Writes the whole page body in order; the layout set below wraps this output and places
        /// the "Scripts" section where the layout asks for it.
        /// </summary>
        public override void Execute()
        {
#line 3 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
  
    // The layout reads ViewBag.Title, so it must be set here, before the layout renders.
    ViewBag.Title = "Cập nhật thông tin";
    Layout = "~/Views/Shared/_LayoutAdmin.cshtml";

#line default
#line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"max-w-4xl mx-auto\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"mb-6 flex items-center gap-2 text-sm text-gray-500\"");

WriteLiteral(">\r\n        <a");

// Builds the breadcrumb href from Url.Action("Index"); with only an action name, it targets Index
// on the controller that served this view, and the false flag makes the URL HTML-encoded.
WriteAttribute("href", Tuple.Create(" href=\"", 254), Tuple.Create("\"", 281)
            
            #line 12 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
, Tuple.Create(Tuple.Create("", 261), Tuple.Create<System.Object, System.Int32>(Url.Action("Index")
            
            #line default
            #line hidden
, 261), false)
);

WriteLiteral(" class=\"hover:text-[#004494]\"");

WriteLiteral(">Danh sách</a>\r\n        <i");

WriteLiteral(" data-lucide=\"chevron-right\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i>\r\n        <span");

WriteLiteral(" class=\"text-gray-900 font-semibold\"");

WriteLiteral(">Cập nhật</span>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"bg-white rounded-xl shadow-lg border border-gray-200 overflow-hidden\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"bg-[#004494] px-6 py-4 border-b border-blue-900 flex justify-between items-" +
"center\"");

WriteLiteral(">\r\n            <h2");

WriteLiteral(" class=\"text-lg font-bold text-white uppercase flex items-center gap-2\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"user-cog\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i> Cập nhật: ");

            
            #line 16 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                                                          // Write HTML-encodes FULLNAME, so markup in a stored
                                                          // name shows as text; a null name writes nothing.
                                                          Write(Model.FULLNAME);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </h2>\r\n            <span");

WriteLiteral(" class=\"text-xs bg-blue-800 text-blue-100 px-2 py-1 rounded font-mono\"");

WriteLiteral(">ID: ");

            
            #line 18 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                                                                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </div>\r\n\r\n");

            
            #line 21 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
        // BeginForm with no arguments makes a POST form aimed at the current URL; disposing it at
        // the end of the using block writes the closing form tag, so all fields and buttons below
        // must stay inside this block.
        using (Html.BeginForm())
        {
            
            #line default
            #line hidden
            
            #line 23 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
       // Emits a hidden token field and sets a matching cookie, so a POST handler that checks
       // anti-forgery tokens accepts this form.
       Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden
            
            #line 24 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
       // ID, NO and the three email fields travel as hidden inputs so they come back with the
       // post. If the receiving action binds a USER from the form, any field removed here would
       // come back as its default value.
       Write(Html.HiddenFor(m => m.ID));

            
            #line default
            #line hidden
            
            #line 25 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
       Write(Html.HiddenFor(m => m.NO));

            
            #line default
            #line hidden
            
            #line 26 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
       Write(Html.HiddenFor(m => m.IsEmailSent));

            
            #line default
            #line hidden
            
            #line 27 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
       Write(Html.HiddenFor(m => m.EmailSentDate));

            
            #line default
            #line hidden
            
            #line 28 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
       Write(Html.HiddenFor(m => m.EmailError));
       // Lỗi khi lưu (do Edit POST ghi vào ModelState) hiện ở đây.
       Write(Html.ValidationSummary(true, "Vui lòng kiểm tra lại các thông tin sau:"));

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"p-6 md:p-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid grid-cols-1 md:grid-cols-2 gap-8\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"space-y-5\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" class=\"text-[#004494] font-bold border-b pb-2 mb-4 text-sm uppercase tracking-wide" +
"\"");

WriteLiteral(">Thông tin cá nhân</h3>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Họ và Tên</label>\r\n                            ");

            
            #line 36 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                       // TextBoxFor takes its name and id from the expression and its value from
                       // ModelState first, then from the model, so after a failed save the user's
                       // typed input is shown again rather than the stored value.
                       Write(Html.TextBoxFor(m => m.FULLNAME, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Email</label>\r\n                            ");

            
            #line 41 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                       Write(Html.TextBoxFor(m => m.EMAIL, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Số điện thoại</label>\r\n                            ");

            
            #line 46 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                       Write(Html.TextBoxFor(m => m.PHONE, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <" +
"div");

WriteLiteral(" class=\"space-y-5\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" class=\"text-[#004494] font-bold border-b pb-2 mb-4 text-sm uppercase tracking-wi" +
"de\"");

WriteLiteral(">Thông tin học tập</h3>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Đối tượng</label>\r\n                            ");

            
            #line 55 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                       // Each option's value and text are the same string. The option equal to
                       // STUDENT is marked selected. If STUDENT holds a value not in the list, no
                       // option is selected and the browser shows the first one, which is then
                       // posted back on submit.
                       Write(Html.DropDownListFor(m => m.STUDENT, new SelectList(new[] { "Học sinh", "Phụ huynh" }), new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition bg-white" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                  " +
"          <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Trường học</label>\r\n                            ");

            
            #line 60 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                       // SCHOOL and CLASS are bound the same way as the personal fields, so their
                       // names in the post match the model's property names.
                       Write(Html.TextBoxFor(m => m.SCHOOL, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                    " +
"        <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Lớp</label>\r\n                            ");

            
            #line 65 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                       Write(Html.TextBoxFor(m => m.CLASS, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r" +
"\n                <div");

WriteLiteral(" class=\"mt-8 bg-blue-50 border-l-4 border-[#004494] p-4 rounded-r-lg flex items-" +
"center gap-3\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"bg-blue-100 p-2 rounded-full text-[#004494]\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"mail-check\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i>\r\n                    </div>\r\n                    <div>\r\n                  " +
"      <div");

WriteLiteral(" class=\"text-sm font-bold text-gray-700\"");

WriteLiteral(">Trạng thái gửi Email</div>\r\n                        <div");

WriteLiteral(" class=\"text-sm\"");

WriteLiteral(">\r\n");

            
            #line 79 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                             // Comparing with "== true" also compiles when IsEmailSent is a
                             // nullable bool; in that case null, like false, falls to the "not
                             // sent" branch.
                             if (Model.IsEmailSent == true)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <span");

WriteLiteral(" class=\"text-green-600 font-semibold\"");

WriteLiteral(">Đã gửi thành công</span> ");

WriteLiteral("<span");

WriteLiteral(" class=\"text-gray-500\"");

WriteLiteral(">(");

            
            #line 81 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                                                                                              // The sent date is written with its default string
                                                                                              // form under the current culture and HTML-encoded; a
                                                                                              // null date writes an empty pair of parentheses.
                                                                                              Write(Model.EmailSentDate);

            
            #line default
            #line hidden
WriteLiteral(")</span>\r\n");

            
            #line 82 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                            }
                            else
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <span");

WriteLiteral(" class=\"text-gray-500 italic\"");

WriteLiteral(">Chưa gửi email xác nhận cho người dùng này.</span>\r\n");

            
            #line 86 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </div>\r\n                    </div>\r\n                </div>\r" +
"\n            </div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"bg-gray-50 px-6 py-4 flex justify-end gap-3 border-t border-gray-200\"");

WriteLiteral(">\r\n                <a");

// The back link goes to the same Index action as the breadcrumb and leaves without posting, so
// unsaved edits are dropped.
WriteAttribute("href", Tuple.Create(" href=\"", 5398), Tuple.Create("\"", 5425)
            
            #line 95 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
, Tuple.Create(Tuple.Create("", 5405), Tuple.Create<System.Object, System.Int32>(Url.Action("Index")
            
            #line default
            #line hidden
, 5405), false)
);

WriteLiteral(" class=\"px-5 py-2.5 bg-white border border-gray-300 text-gray-700 rounded-lg ho" +
"ver:bg-gray-50 font-medium transition shadow-sm\"");

// This submit button lies inside the form block, so clicking it posts all visible and hidden
// fields to the form's target.
WriteLiteral(">\r\n                    Quay lại\r\n                </a>\r\n                <button ty" +
"pe=\"submit\"");

WriteLiteral(" class=\"px-6 py-2.5 bg-[#FFC425] text-[#004494] rounded-lg hover:bg-yellow-400 f" +
"ont-bold shadow-md transition flex items-center gap-2\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" data-lucide=\"check-circle\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i> Cập nhật\r\n                </button>\r\n            </div>\r\n");

            
            #line 100 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n</div>\r\n\r\n");

            
            #line 104 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
// The section body is output only where the layout renders "Scripts". The script relies on
// jQuery's `$` and the lucide global being loaded by then; if they are not, the icon placeholders
// stay empty and the call fails in the browser.
DefineSection("Scripts", () => {
    

            
            #line default
            #line hidden
// Calling createIcons after document ready ensures every data-lucide element above already exists
// when the icons are swapped in.
WriteLiteral("\r\n    <script>\r\n        $(document).ready(function() {\r\n            lucide.createIco" +
"ns();\r\n        });\r\n    </script>\r\n");

            
            #line 111 "K:\OldWeb\Web\test\ok\LorroNix\Views\User\Edit.cshtml"
});

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
