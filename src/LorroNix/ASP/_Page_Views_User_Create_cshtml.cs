/*
 * Renders the admin page for creating a user, bound to a USER_MODEL. Execute first sets the title
 * and layout and builds the province options, then writes the markup top to bottom: breadcrumb, a
 * form that posts back with an antiforgery token, an error box, and two columns of inputs. A
 * Cancel link and a Save button close the form. On a re-render after a failed post, each helper
 * refills its input from ModelState before the model, so the typed values survive. A Scripts
 * section defined at the end hands client-side validation and icon setup to the layout.
 */
namespace ASP
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Web.Security;
using System.Web.UI;
using System.Web.WebPages;
using LorroNix.Models;

/// <summary>
/// Links this class to the ~/Views/User/Create.cshtml virtual path, which is how the view engine
/// finds it when a controller returns the Create view for User.
/// </summary>
[System.Web.WebPages.PageVirtualPathAttribute("~/Views/User/Create.cshtml")]
public class _Page_Views_User_Create_cshtml : System.Web.Mvc.WebViewPage<LorroNix.Models.USER_MODEL>
{
/// <summary>
/// Casts Context.ApplicationInstance to global_asax. The cast throws InvalidCastException if the
/// running application object is of another type.
/// </summary>
protected global_asax ApplicationInstance {
    get {
        return ((global_asax)(this.Context.ApplicationInstance));
    }
}
/// <summary>
/// Output order equals call order, so the WriteLiteral and Write calls below cannot be reordered
/// without reordering the HTML.
/// </summary>
public override void Execute()
{

#line 3 "Views\User\Create.cshtml"
     // ViewBag values set here are visible to the layout, which renders after this body has run.
     ViewBag.Title = "Thêm người dùng mới";
    Layout = "~/Views/Shared/_LayoutAdmin.cshtml";



#line default
#line hidden
WriteLiteral("\r\n");

#line 7 "Views\User\Create.cshtml"
  
    // Dữ liệu giả lập danh sách tỉnh thành
    var provinces = new List<string>
    {
        "Thành phố Cần Thơ",
        "Thành phố Đà Nẵng",
        "Thành phố Hà Nội",
        "Thành phố Hải Phòng",
        "Thành phố Hồ Chí Minh",
        "Thành phố Huế",
        "Tỉnh An Giang",
        "Tỉnh Bắc Ninh",
        "Tỉnh Cao Bằng",
        "Tỉnh Cà Mau",
        "Tỉnh Đắk Lắk",
        "Tỉnh Điện Biên",
        "Tỉnh Đồng Nai",
        "Tỉnh Đồng Tháp",
        "Tỉnh Gia Lai",
        "Tỉnh Hà Tĩnh",
        "Tỉnh Hưng Yên",
        "Tỉnh Khánh Hòa",
        "Tỉnh Lai Châu",
        "Tỉnh Lạng Sơn",
        "Tỉnh Lào Cai",
        "Tỉnh Lâm Đồng",
        "Tỉnh Nghệ An",
        "Tỉnh Ninh Bình",
        "Tỉnh Phú Thọ",
        "Tỉnh Quảng Ngãi",
        "Tỉnh Quảng Ninh",
        "Tỉnh Quảng Trị",
        "Tỉnh Sơn La",
        "Tỉnh Tây Ninh",
        "Tỉnh Thanh Hóa",
        "Tỉnh Thái Nguyên",
        "Tỉnh Tuyên Quang",
        "Tỉnh Vĩnh Long"
    };
    // Text and Value are both the full province name, so the posted CITY is the name itself, e.g.
    // "Tỉnh An Giang", not a code. DropDownListFor marks as selected the item whose Value equals
    // the current CITY.
    var provinceList = provinces.Select(x => new SelectListItem { Text = x, Value = x }).ToList();
    

#line default
#line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"max-w-4xl mx-auto\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"mb-6 flex items-center gap-2 text-sm text-gray-500\"");

WriteLiteral(">\r\n        <a");

// Builds the breadcrumb href from Url.Action("Index"), the Index action of the current controller.
// The value is written attribute-encoded.
WriteAttribute("href", Tuple.Create(" href=\"", 1440), Tuple.Create("\"", 1467)
, Tuple.Create(Tuple.Create("", 1447), Tuple.Create<System.Object, System.Int32>(Url.Action("Index")
, 1447), false)
);

WriteLiteral(" class=\"hover:text-[#004494]\"");

WriteLiteral(">Danh sách</a>\r\n        <i");

WriteLiteral(" data-lucide=\"chevron-right\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i>\r\n        <span");

WriteLiteral(" class=\"text-gray-900 font-semibold\"");

WriteLiteral(">Thêm mới</span>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"bg-white rounded-xl shadow-lg border border-gray-200 overflow-hidden\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"bg-[#004494] px-6 py-4 border-b border-blue-900\"");

WriteLiteral(">\r\n            <h2");

WriteLiteral(" class=\"text-lg font-bold text-white uppercase flex items-center gap-2\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"user-plus\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i> Thông tin đăng ký\r\n            </h2>\r\n        </div>\r\n\r\n");

#line 86 "Views\User\Create.cshtml"
        // With no arguments the form posts back to the URL of the current action. Disposing the
        // using block writes the closing form tag, so every input until its closing brace belongs
        // to this form.
        using (Html.BeginForm()) {
            // Writes a hidden token field and sets a matching cookie, which server-side
            // antiforgery validation compares on the post.
            Write(Html.AntiForgeryToken());
            
#line default
#line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"p-6 md:p-8\"");

WriteLiteral(">\r\n");

#line 89 "Views\User\Create.cshtml"
                // On a first GET, ModelState has no entries and is valid, so the red box is left
                // out. It appears only when a post added errors and the view was returned again.
                if (!ViewData.ModelState.IsValid)
                {

#line default
#line hidden
WriteLiteral("                    <div");

WriteLiteral(" class=\"bg-red-50 text-red-600 p-4 rounded-lg mb-6 border border-red-200 text-sm" +
"\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 91 "Views\User\Create.cshtml"
                   // Passing true excludes property-level errors, so the list shows only
                   // model-level ones (those under the empty key). Field errors appear beside
                   // their inputs instead. Because the box depends only on IsValid, it appears
                   // with its heading even when every error is property-level.
                   Write(Html.ValidationSummary(true, "Vui lòng kiểm tra lại các thông tin sau:"));

#line default
#line hidden

WriteLiteral("\r\n                    </div>\r\n");

#line 93 "Views\User\Create.cshtml"
                }

#line default
#line hidden

WriteLiteral("\r\n                <div");

WriteLiteral(" class=\"grid grid-cols-1 md:grid-cols-2 gap-8\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"space-y-5\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" class=\"text-[#004494] font-bold border-b pb-2 mb-4 text-sm uppercase tracking-wid" +
"e\"");

WriteLiteral(">Thông tin cá nhân</h3>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Họ và Tên <span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span></label>\r\n");

WriteLiteral("                            ");

#line 100 "Views\User\Create.cshtml"
                       // The value comes from ModelState's attempted value when there is one, else
                       // from Model.FULLNAME. Data-val attributes come from the model metadata
                       // when client validation is on.
                       Write(Html.TextBoxFor(m => m.FULLNAME, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition", placeholder = "VD: Nguyen Van A" }));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 101 "Views\User\Create.cshtml"
                       // The empty message argument means the field's own error text from
                       // ModelState is shown. With no error the span stays empty, ready for the
                       // unobtrusive script to fill on the client.
                       Write(Html.ValidationMessageFor(m => m.FULLNAME, "", new { @class = "text-red-500 text-xs mt-1" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">Ngày sinh</label>\r\n");

WriteLiteral("                            ");

#line 105 "Views\User\Create.cshtml"
                       // An input of type date takes a yyyy-MM-dd value, so a DOB shown again
                       // after a failed post keeps its value, for example 2008-09-05.
                       Write(Html.TextBoxFor(m => m.DOB, "{0:yyyy-MM-dd}", new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none bg-white", @type = "date" }));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 106 "Views\User\Create.cshtml"
                       // The extra block class makes the message sit on its own line under the
                       // date input.
                       Write(Html.ValidationMessageFor(m => m.DOB, "", new { @class = "text-red-500 text-xs mt-1 block" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Email <span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span></label>\r\n");

WriteLiteral("                            ");

#line 109 "Views\User\Create.cshtml"
                       // Same binding as the name field; whatever format rules apply to EMAIL come
                       // from the model, not from this input.
                       Write(Html.TextBoxFor(m => m.EMAIL, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition", placeholder = "name@example.com" }));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 110 "Views\User\Create.cshtml"
                       Write(Html.ValidationMessageFor(m => m.EMAIL, "", new { @class = "text-red-500 text-xs mt-1" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Số điện thoại <span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span></label>\r\n");

WriteLiteral("                            ");

#line 114 "Views\User\Create.cshtml"
                       // Like the other text boxes, this renders the name PHONE so the posted
                       // value binds to that property.
                       Write(Html.TextBoxFor(m => m.PHONE, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition", placeholder = "09xxxxxxx" }));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 115 "Views\User\Create.cshtml"
                       Write(Html.ValidationMessageFor(m => m.PHONE, "", new { @class = "text-red-500 text-xs mt-1" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Thành phố</label>\r\n");

WriteLiteral("                            ");

#line 118 "Views\User\Create.cshtml"
                       // The option label is written as a first option with an empty value.
                       // Leaving it selected posts an empty CITY, which the model's validation
                       // decides on.
                       Write(Html.DropDownListFor(m => m.CITY, provinceList, "--- Chọn Tỉnh/Thành phố ---",
                            new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition bg-white" }));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 120 "Views\User\Create.cshtml"
                       Write(Html.ValidationMessageFor(m => m.CITY, "", new { @class = "text-red-500 text-xs italic mt-1" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"space-y-5\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" class=\"text-[#004494] font-bold border-b pb-2 mb-4 text-sm uppercase tracking-wid" +
"e\"");

WriteLiteral(">Thông tin học tập</h3>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Đối tượng</label>\r\n");

WriteLiteral("                            ");

#line 127 "Views\User\Create.cshtml"
                       // A SelectList over plain strings uses each string as both text and value,
                       // so STUDENT posts e.g. "Học sinh". The option matching the current STUDENT
                       // is preselected.
                       Write(Html.DropDownListFor(m => m.STUDENT, new SelectList(new[] { "HS Bus Tour", "Học sinh", "Phụ huynh" }), "--- Chọn đối tượng ---", new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition bg-white" }));

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 128 "Views\User\Create.cshtml"
                       Write(Html.ValidationMessageFor(m => m.STUDENT, "", new { @class = "text-red-500 text-xs mt-1" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Trường học</label>\r\n");

WriteLiteral("                            ");

#line 132 "Views\User\Create.cshtml"
                       // SCHOOL and the parent phone below are plain text boxes without a
                       // validation message beside them.
                       Write(Html.TextBoxFor(m => m.SCHOOL, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                       \r\n                        <div>\r\n                            <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-2\"");

WriteLiteral(">Số điện thoại PH</label>\r\n");

WriteLiteral("                            ");

#line 136 "Views\User\Create.cshtml"
                       Write(Html.TextBoxFor(m => m.PH_PHONE, new { @class = "w-full px-4 py-2 border border-gray-300 rounded-lg focus:ring-2 focus:ring-[#004494] focus:border-[#004494] outline-none transition" }));

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                        ");

WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"bg-gray-50 px-6 py-4 flex justify-end gap-3 border-t border-gray-200\"");

WriteLiteral(">\r\n                <a");

// The Cancel link is a plain GET to Index, so nothing is posted and any typed values are dropped.
WriteAttribute("href", Tuple.Create(" href=\"", 8149), Tuple.Create("\"", 8176)
, Tuple.Create(Tuple.Create("", 8156), Tuple.Create<System.Object, System.Int32>(Url.Action("Index")
, 8156), false)
);

WriteLiteral(" class=\"px-5 py-2.5 bg-white border border-gray-300 text-gray-700 rounded-lg hov" +
"er:bg-gray-50 font-medium transition shadow-sm\"");

WriteLiteral(">\r\n                    Hủy bỏ\r\n                </a>\r\n                <button");

// A submit button inside the form posts every named input, the antiforgery token included, to the
// form's URL.
WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"px-6 py-2.5 bg-[#FFC425] text-[#004494] rounded-lg hover:bg-yellow-400" +
" font-bold shadow-md transition flex items-center gap-2\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" data-lucide=\"save\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i> Lưu lại\r\n                </button>\r\n            </div>\r\n");

#line 149 "Views\User\Create.cshtml"
        }

#line default
#line hidden

WriteLiteral("    </div>\r\n</div>\r\n\r\n");

// The layout places this content where it renders the "Scripts" section. If the layout defines no
// such render call, MVC throws because a defined section was not rendered.
DefineSection("Scripts", () => {

WriteLiteral("\r\n    <script");

// Href resolves the ~ path against the application root, so the script URL holds even when the app
// runs under a sub-path.
WriteAttribute("src", Tuple.Create(" src=\"", 8714), Tuple.Create("\"", 8752)
, Tuple.Create(Tuple.Create("", 8720), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/jquery.validate.min.js")
, 8720), false)
);

WriteLiteral("></script>\r\n    <script");

// The unobtrusive adapter builds on jquery.validate, so it must load after it. That is why the two
// script tags keep this order.
WriteAttribute("src", Tuple.Create(" src=\"", 8776), Tuple.Create("\"", 8826)
, Tuple.Create(Tuple.Create("", 8782), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/jquery.validate.unobtrusive.min.js")
, 8782), false)
);

// On document ready, lucide.createIcons replaces every element carrying data-lucide with its SVG
// icon. Running it only after the DOM is parsed ensures the breadcrumb, header and Save icons
// above all exist when it scans.
WriteLiteral(">" +
"</script>\r\n    <script>\r\n        $(document).ready(function () {\r\n            lucide." +
"createIcons();\r\n        });\r\n    </script>\r\n");

});

}
}
}
