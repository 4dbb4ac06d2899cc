/*
 * Renders the event sign-up page as an HTML form bound to USER_MODEL, inside the mobile layout.
 * Execute writes markup in strict order, with helper calls filling in inputs for role, full name,
 * birth date, email, two phone numbers, city and school, each followed by its validation message.
 * The form posts back to the action and controller that rendered it, carrying an anti-forgery
 * token. When ModelState holds errors, the same page re-renders with a model-level summary and the
 * user's entered values. A Scripts section adds client-side validation and a handler that disables
 * the submit button once the form validates.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.UI.WebControls;
    using Newtonsoft.Json;
    using LorroNix.Models;

    /// <summary>
    /// Strongly typed on USER_MODEL: each ...For helper takes its name and value from the lambda,
    /// so m =&gt; m.EMAIL renders name="EMAIL" and binds back to the same property on post. After a
    /// failed post, the helpers show the attempted values held in ModelState ahead of the model's
    /// own.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Home/register.cshtml")]
    public class _Page_Views_Home_register_cshtml : System.Web.Mvc.WebViewPage<LorroNix.Models.USER_MODEL>
    {
        /// <summary>
        /// Casts the HTTP context's application object to global_asax; the cast throws
        /// InvalidCastException if the running application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the page top to bottom; literal chunks open tags that later chunks close, so
        /// moving or dropping one WriteLiteral leaves the HTML unbalanced. The body is buffered and
        /// the layout named here renders around it afterward, so the layout can read the Title set
        /// first.
        /// </summary>
        public override void Execute()
        {
            ViewBag.Title = "Đăng ký tham dự";
            Layout = "~/Views/Shared/_MobileLayout.cshtml";

WriteLiteral("\r\n");

WriteLiteral("\r\n<div");

WriteLiteral(" class=\"max-w-2xl mx-auto px-4 py-6\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"mb-6 text-center\"");

WriteLiteral(">\r\n        <h1");

WriteLiteral(" class=\"text-2xl font-bold text-[#004494] font-garamond uppercase\"");

WriteLiteral(">Đăng Ký Tham Dự</h1>\r\n        <p");

WriteLiteral(" class=\"text-sm text-gray-500\"");

WriteLiteral(">Điền thông tin để nhận vé mời điện tử</p>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"bg-white rounded-xl shadow-md border border-gray-200 overflow-hidden\"");

WriteLiteral(">\r\n");

            // BeginForm with no arguments emits a POST form aimed at the current action and
            // controller; disposing it at the end of the using block writes the closing form tag
            // after the submit button.
            using (Html.BeginForm())
            {
                // Emits a hidden __RequestVerificationToken field and sets the matching cookie, so
                // a POST action that validates the token accepts this form's submission.
                Write(Html.AntiForgeryToken());

WriteLiteral("        <div");

WriteLiteral(" class=\"p-6 space-y-5\"");

WriteLiteral(">\r\n");

                // ModelState is only invalid after a bound post with errors, so on a first GET
                // this error box is skipped entirely.
                if (!ViewData.ModelState.IsValid) {

WriteLiteral("                <div");

WriteLiteral(" class=\"bg-red-50 text-red-600 p-3 rounded text-sm border border-red-200\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

                    // Passing true excludes property-level errors from the summary; those already
                    // show beside each field, so only model-level errors, added with an empty key,
                    // appear here.
                    Write(Html.ValidationSummary(true));

WriteLiteral("\r\n                </div>\r\n");
                }

WriteLiteral("\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">\r\n                    Bạn là ai? <span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span>\r\n                </label>\r\n\r\n                <div");

WriteLiteral(" class=\"relative\"");

WriteLiteral(">\r\n                    ");

                // The Value posted for each role is the short label, not the long display text;
                // choosing the first option, for example, sends "Học sinh Bus Tour". The option
                // label adds a first entry with an empty value, so an untouched dropdown posts an
                // empty string. The id ddlRole is what the script below hooks.
                Write(Html.DropDownListFor(m => m.STUDENT, new List<SelectListItem>
                   {
                       new SelectListItem { Text = "Học sinh Bus Tour (Đoàn tham quan theo xe trường)", Value="Học sinh Bus Tour" },
                       new SelectListItem { Text = "Học sinh (THPT hoặc đã tốt nghiệp THPT)", Value="Học sinh" },
                       new SelectListItem { Text = "Phụ huynh (Cha mẹ hoặc người giám hộ)", Value="Phụ huynh" }
                   }, "--- Vui lòng chọn đối tượng ---",
                   new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none bg-white text-gray-700 appearance-none", id = "ddlRole" }));

WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" class=\"pointer-events-none absolute inset-y-0 right-0 flex items-center px-3 " +
"text-gray-500\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"chevron-down\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i>\r\n                    </div>\r\n                </div>\r\n");

WriteLiteral("                ");

                // With an empty message the helper shows the ModelState error text for STUDENT
                // when there is one, and otherwise renders an empty span that unobtrusive
                // validation can fill on the client.
                Write(Html.ValidationMessageFor(m => m.STUDENT, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">Họ Tên Học Sinh<span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span>\r\n                </label>\r\n");

WriteLiteral("                ");

                Write(Html.TextBoxFor(m => m.FULLNAME, new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none", placeholder = "VD: Nguyen Van A" }));

WriteLiteral("\r\n");

WriteLiteral("                ");

                Write(Html.ValidationMessageFor(m => m.FULLNAME, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">Ngày sinh Học sinh</label>\r\n");

WriteLiteral("                ");

                // The format renders DOB as yyyy-MM-dd because an input of type date only accepts
                // an ISO date value; a day/month/year string would leave the picker blank. A null
                // DOB renders an empty value.
                Write(Html.TextBoxFor(m => m.DOB, "{0:yyyy-MM-dd}", new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none bg-white", type = "date" }));

WriteLiteral("\r\n");

WriteLiteral("                ");

                Write(Html.ValidationMessageFor(m => m.DOB, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">Email Học Sinh hoặc Phụ Huynh<span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span>\r\n                </label>\r\n");

WriteLiteral("                ");

                // type=email makes the browser check the address shape before submitting, on top
                // of any rules the model carries.
                Write(Html.TextBoxFor(m => m.EMAIL, new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none", placeholder = "name@example.com", type = "email" }));

WriteLiteral("\r\n");

WriteLiteral("                ");

                Write(Html.ValidationMessageFor(m => m.EMAIL, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">Di động học sinh <span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span></label>\r\n");

WriteLiteral("                ");

                // The oninput handler strips every non-digit as the user types, so typing 09-12 34
                // leaves 091234, and maxlength caps the field at 10 characters. This only shapes
                // browser input; the posted value still goes through server-side binding and
                // validation.
                Write(Html.TextBoxFor(m => m.PHONE, new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none", placeholder = "09xxxxxxx", type = "tel", maxlength = "10", oninput = "this.value = this.value.replace(/[^0-9]/g, '');" }));

WriteLiteral("\r\n");

WriteLiteral("                ");

                Write(Html.ValidationMessageFor(m => m.PHONE, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">Di động Phụ huynh <span");

WriteLiteral(" class=\"text-gray-400 font-normal text-xs\"");

WriteLiteral(">(Không bắt buộc)</span></label>\r\n");

WriteLiteral("                ");

                // Same digit-only, 10-character input as the student phone, but labelled as
                // optional.
                Write(Html.TextBoxFor(m => m.PH_PHONE, new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none", placeholder = "09xxxxxxx", type = "tel", maxlength = "10", oninput = "this.value = this.value.replace(/[^0-9]/g, '');" }));

WriteLiteral("\r\n");

WriteLiteral("                ");

                Write(Html.ValidationMessageFor(m => m.PH_PHONE, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n\r\n            <div>\r\n                <label");

WriteLiteral(" class=\"block text-gray-700 text-sm font-bold mb-1\"");

WriteLiteral(">\r\n                    Tỉnh thành Trường Học<span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span>\r\n                </label>\r\n                <div");

WriteLiteral(" class=\"relative\"");

WriteLiteral(">\r\n                    ");

                // Options come from ViewBag.CityList. The as cast gives null if that entry is
                // missing or not a List<SelectListItem>. In that case the helper looks in ViewData
                // under the property name instead and throws when it finds no list there. Every
                // action returning this view, including re-renders after a failed post, must
                // therefore fill CityList.
                Write(Html.DropDownListFor(m => m.CITY, ViewBag.CityList as List<SelectListItem>, "--- Chọn Tỉnh/Thành ---",
                   new { @class = "w-full px-4 py-2 border rounded-lg focus:border-[#004494] outline-none bg-white text-gray-700 appearance-none" }));

WriteLiteral("\r\n                    <div");

WriteLiteral(" class=\"pointer-events-none absolute inset-y-0 right-0 flex items-center px-3 " +
"text-gray-500\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"chevron-down\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i>\r\n                    </div>\r\n                </div>\r\n");

WriteLiteral("                ");

                Write(Html.ValidationMessageFor(m => m.CITY, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"pt-4 border-t border-gray-100\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" class=\"text-[#004494] font-bold text-sm mb-3\"");

WriteLiteral(">Thông tin học tập</h4>\r\n                <div");

WriteLiteral(" class=\"grid grid-cols-1 gap-4\"");

WriteLiteral(">\r\n                    <div>\r\n                        <label");

WriteLiteral(" class=\"block text-gray-700 text-xs font-bold mb-1\"");

WriteLiteral(">Tên trường học <span");

WriteLiteral(" class=\"text-red-500\"");

WriteLiteral(">*</span></label>\r\n");

WriteLiteral("                        ");

                Write(Html.TextBoxFor(m => m.SCHOOL, new { @class = "w-full px-3 py-2 border rounded-lg text-sm focus:border-[#004494] outline-none", placeholder = "Nhập tên trường học..." }));

WriteLiteral("\r\n");

WriteLiteral("                        ");

                Write(Html.ValidationMessageFor(m => m.SCHOOL, "", new { @class = "text-red-500 text-xs mt-1 block" }));

WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            ");

WriteLiteral("\r\n\r\n            <button");

WriteLiteral(" type=\"submit\"");

// This is the button the submit script finds by button[type="submit"] and disables.
WriteLiteral(" class=\"w-full bg-[#FFC425] text-[#004494] font-bold py-3 rounded-lg shadow-md h" +
"over:bg-yellow-400 transition transform active:scale-95\"");

WriteLiteral(">\r\n                XÁC NHẬN ĐĂNG KÝ\r\n            </button>\r\n        </div>\r\n");
            }

WriteLiteral("    </div>\r\n</div>\r\n\r\n");

            // Content in this section is written wherever the layout renders the Scripts section,
            // not inline here. The validate plugin must load before the unobtrusive adapter, and
            // both need jQuery already on the page.
            DefineSection("Scripts", () => {

WriteLiteral("\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 7667), Tuple.Create("\"", 7705)
, Tuple.Create(Tuple.Create("", 7673), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/jquery.validate.min.js")
            , 7673), false)
);

WriteLiteral("></script>\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 7729), Tuple.Create("\"", 7779)
, Tuple.Create(Tuple.Create("", 7735), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/jquery.validate.unobtrusive.min.js")
            , 7735), false)
);

// On load, icons are drawn and the selected role value is mirrored into #displayRole, both on
// change and once immediately, so a re-rendered form shows the kept choice. The submit handler
// calls $form.valid(), supplied by jquery.validate, and only when it returns true does it disable
// the button, swap in a spinning loader icon and call lucide.createIcons again to draw that new
// icon. An invalid form keeps the button usable so the user can correct it and resubmit.
WriteLiteral(">" +
"</script>\r\n    <script>\r\n        $(document).ready(function () {\r\n            // 1." +
" Khởi tạo Icons\r\n            lucide.createIcons();\r\n\r\n            // 2. Logic cậ" +
"p nhật text \"Đang đăng ký với vai trò...\" khi chọn Dropdown\r\n            $(\'#d" +
"dlRole\').on(\'change\', function () {\r\n                var selectedText = $(this" +
").val(); // Lấy giá trị value (Học sinh/Phụ huynh...)\r\n                if (selec" +
"tedText) {\r\n                    $(\'#displayRole\').text(selectedText);\r\n          " +
"      } else {\r\n                    $(\'#displayRole\').text(\"---\");\r\n                " +
"}\r\n            });\r\n\r\n            // Gọi 1 lần lúc trang vừa load (phòng trườ" +
"ng hợp form load lại do lỗi validate)\r\n            var currentRole = $(\'#ddlRol" +
"e\').val();\r\n            if (currentRole) $(\'#displayRole\').text(currentRole);" +
"\r\n\r\n            // 3. Xử lý chặn bấm nhiều lần (Double Submit Prevention)\r\n     " +
"       $(\'form\').on(\'submit\', function () {\r\n                var $form = $(this" +
");\r\n\r\n                // Chỉ chặn nếu form đã điền đúng (Validate thành công)\r" +
"\n                if ($form.valid()) {\r\n                    var $btn = $form.f" +
"ind(\'button[type=\"submit\"]\');\r\n\r\n                    // Vô hiệu hóa nút\r\n     " +
"               $btn.prop(\'disabled\', true);\r\n                    $btn.addClass(" +
"\'opacity-75 cursor-not-allowed\');\r\n\r\n                    // Đổi nội dung nút (T" +
"hêm icon loading)\r\n                    $btn.html(\'<i data-lucide=\"loader-2\" clas" +
"s=\"w-4 h-4 animate-spin mr-2 inline\"></i> Đang xử lý...\');\r\n\r\n                " +
"    // Render lại icon vừa thêm\r\n                    lucide.createIcons();\r\n  " +
"              }\r\n            });\r\n        });\r\n    </script>\r\n");

            });
        }
    }
}
