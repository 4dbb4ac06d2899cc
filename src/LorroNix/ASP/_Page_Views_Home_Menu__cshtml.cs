/*
 * Renders a mobile menu page inside a shared layout: a welcome heading, an optional error message,
 * then a two-column grid with one link tile per item in the model. Data comes in two ways: the
 * model supplies the tiles, and ViewBag.ErrorMessage decides whether an error line is shown and
 * whether the empty-list notice appears. Each tile links to the Class controller's Index action
 * with the item's ClassTypeId and shows its IconName icon (or a fallback icon) and its TypeName.
 * After the grid, a fixed link leads to the Registration controller's History action, and a
 * Scripts section is handed to the layout.
 */
namespace ASP {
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
    using System.Web.WebPages.Html;
    using LorroNix;
    using LorroNix.Models;
    
    #line 3 "..\..\Views\Home\Menu.cshtml"
    
    
    /// <summary>
    /// The attribute ties this class to the virtual path ~/Views/Home/Menu.cshtml, and the base
    /// type fixes the model as a sequence of CLASSTYPE.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Home/Menu.cshtml")]
    public class _Page_Views_Home_Menu__cshtml : System.Web.Mvc.WebViewPage<IEnumerable<CLASSTYPE>> {
        public _Page_Views_Home_Menu__cshtml() {
        }

        #line 1 "..\..\Views\Home\Menu.cshtml"
            /// <summary>
            /// Casts the running application object to global_asax; if the application is of
            /// another type the cast throws InvalidCastException.
            /// </summary>
            protected global_asax ApplicationInstance {
            get {
                return (global_asax)(this.Context.ApplicationInstance);
            }
        }
        
        /// <summary>
        /// Builds the response by appending text in call order, so the order of the Write and
        /// WriteLiteral calls below is the order of the HTML.
        /// </summary>
        public override void Execute() {
            
            #line 1 "..\..\Views\Home\Menu.cshtml"
  
    // The layout can read this title from ViewBag, because ViewBag is shared between the view and
    // its layout.
    ViewBag.Title = "Menu chính";
    // Setting Layout wraps all output of this method in the mobile layout's body.
    Layout = "~/Views/Shared/_MobileLayout.cshtml";

#line default
#line hidden
            
            #line 10 "..\..\Views\Home\Menu.cshtml"
 
            
            #line default
            #line hidden
// The .menu-button rule defined here styles every tile in the grid below: fixed 128px height,
// centred column content, and a 1.05 scale on hover.
WriteLiteral("\r\n\r\n<style>\r\n    .menu-button {\r\n        display: flex;\r\n        flex-direction: column;\r\n        align-items: center;\r\n        justify-content: center;\r\n        text-align: center;\r\n        height: 128px; /* 8rem or h-32 */\r\n        padding: 1rem;\r\n        border-radius: 0.5rem; /* rounded-lg */\r\n        box-shadow: 0 4px 6px -1px rgba(0, 0, 0, 0.1), 0 2px 4px -1px rgba(0, 0, 0, 0.06); /* shadow-lg */\r\n        font-weight: 700; /* font-bold */\r\n        transition: transform 0.2s ease-in-out, box-shadow 0.2s ease-in-out;\r\n    }\r\n\r\n        .menu-button:hover {\r\n            transform: scale(1.05);\r\n            box-shadow: 0 10px 15px -3px rgba(0, 0, 0, 0.1), 0 4px 6px -2px rgba(0, 0, 0, 0.05); /* shadow-xl */\r\n        }\r\n</style>\r\n\r\n<article");

WriteLiteral(" class=\"flex flex-col justify-center items-center mb-6 bg-white p-4 rounded-lg shadow\"");

WriteLiteral(">\r\n    <h1");

WriteLiteral(" class=\"text-2xl font-bold text-center mb-3 text-primary font-garamond\"");

WriteLiteral(">\r\n        Chào mừng bạn đến tham dự<br />\r\n        Torvilix\'s Open Day!\r\n    </h1>\r\n    <p");

WriteLiteral(" class=\"text-center text-darkneutral\"");

WriteLiteral(">\r\n        Vui lòng chọn một hoạt động bên dưới để xem chi tiết hoặc đăng ký tham gia.\r\n        Lưu ý theo dõi lịch trình của bạn để không bỏ lỡ các phiên quan trọng.\r\n    </p>\r\n    ");

WriteLiteral("\r\n");

            
            #line 45 "..\..\Views\Home\Menu.cshtml"
     // The error paragraph is written only when ViewBag.ErrorMessage is set; Write HTML-encodes
     // the value, so markup in the message is shown as text.
     if (ViewBag.ErrorMessage != null)
    {

            
            #line default
            #line hidden
WriteLiteral("        <p");

WriteLiteral(" class=\"text-red-600 font-bold mt-4\"");

WriteLiteral(">");

            
            #line 47 "..\..\Views\Home\Menu.cshtml"
                                                       Write(ViewBag.ErrorMessage);

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n");

            
            #line 48 "..\..\Views\Home\Menu.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</article>    \r\n\r\n<div");

WriteLiteral(" class=\"col-span-2\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid grid-cols-2 gap-4\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n");

            
            #line 57 "..\..\Views\Home\Menu.cshtml"
         // The null check runs before Any() because Any() throws ArgumentNullException on a null
         // sequence; a null or empty model falls to the else-if branch below.
         if (Model != null && Model.Any())
        {
            // Writes one anchor tile per model item, in the order the sequence yields them.
            foreach (var type in Model)
            {

            
            #line default
            #line hidden
WriteLiteral("                <a");

// The tile links to the Index action of the Class controller with the type as its id
// (/Class/Index/{id}).
WriteAttribute("href", Tuple.Create(" href=\"", 1928), Tuple.Create("\"", 2000)
            
            #line 60 "..\..\Views\Home\Menu.cshtml"
, Tuple.Create(Tuple.Create("", 1935), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Class", new { id = type.ClassTypeId })
, 1935), false)
);

// menu-button picks up the layout rules from the style block at the top of the page.
WriteLiteral("\r\n                   class=\"menu-button bg-primary text-secondary\"");

WriteLiteral(">\r\n\r\n                    ");

WriteLiteral("\r\n");

            
            #line 63 "..\..\Views\Home\Menu.cshtml"
                    // A null, empty or whitespace-only IconName falls back to the layout-grid
                    // icon; otherwise the trimmed name is used, so " calendar " becomes
                    // "calendar".
                    if (!string.IsNullOrWhiteSpace(type.IconName))
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <i");

WriteLiteral(" data-lucide=\"");

            
            #line 64 "..\..\Views\Home\Menu.cshtml"
                                                    Write(type.IconName.Trim());

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" class=\"w-10 h-10 mb-2\"");

WriteLiteral("></i>\r\n");

            
            #line 65 "..\..\Views\Home\Menu.cshtml"
                    }
                    else
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <i");

WriteLiteral(" data-lucide=\"layout-grid\"");

WriteLiteral(" class=\"w-10 h-10 mb-2\"");

WriteLiteral("></i>\r\n");

            
            #line 67 "..\..\Views\Home\Menu.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                    ");

WriteLiteral("\r\n                    <span");

WriteLiteral(" class=\"font-bold\"");

WriteLiteral(">");

            
            #line 69 "..\..\Views\Home\Menu.cshtml"
                                               // TypeName is HTML-encoded by Write before it is
                                               // placed in the tile label.
                                               Write(type.TypeName);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                </a>\r\n");

            
            #line 71 "..\..\Views\Home\Menu.cshtml"
            }
        }
        else if (ViewBag.ErrorMessage == null)
        {

            
            #line default
            #line hidden
// This notice shows only when the model is null or empty and no error message is set. For example,
// a null model with an error set shows just the error paragraph and leaves the grid empty.
WriteLiteral("            <p");

WriteLiteral(" class=\"col-span-2 text-center text-darkneutral\"");

WriteLiteral(">Không có loại hoạt động nào để hiển thị.</p>\r\n");

            
            #line 76 "..\..\Views\Home\Menu.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n\r\n    <div");

WriteLiteral(" class=\"flex justify-center py-4 cursor-pointer\"");

WriteLiteral(">\r\n        <a");

// Url.Action builds the link to the History action of the Registration controller from the current
// route table.
WriteAttribute("href", Tuple.Create(" href=\"", 3058), Tuple.Create("\"", 3103)
            
            #line 80 "..\..\Views\Home\Menu.cshtml"
, Tuple.Create(Tuple.Create("", 3065), Tuple.Create<System.Object, System.Int32>(Url.Action("History", "Registration")
, 3065), false)
);

WriteLiteral("\r\n           class=\"w-full max-w-xs py-3 px-6 border border-primary text-primary font" +
"-bold text-lg flex justify-center items-center rounded-lg bg-white shadow hover" +
":bg-gray-100 transition duration-150 ease-in-out\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" data-lucide=\"calendar-check\"");

WriteLiteral(" class=\"w-6 h-6 mr-2\"");

WriteLiteral("></i> Xem lịch trình của tôi\r\n        </a>\r\n    </div>\r\n</div>\r\n\r\n\r\n");

            
            #line 92 "..\..\Views\Home\Menu.cshtml"
  
    
    // The lambda's output becomes the layout's Scripts section and is written when the layout
    // renders that section, not at this point in the page; TempData values read inside are encoded
    // by Write.
    DefineSection("Scripts", () => {
        
        #line default
        #line hidden
WriteLiteral("\r\n    <script>\r\n       $(document).ready(function() {\r\n            // Kh" +
"ởi tạo lại icon sau khi trang tải xong (quan trọng vì icon được thêm động)\r\n\r" +
"\n            // Sẵn sàng cho các script khác nếu cần\r\n            // Ví dụ: " +
"hiển thị toast chào mừng\r\n            // var welcomeMessage = \'");

            
            #line 108 "..\..\Views\Home\Menu.cshtml"
                              Write(TempData["ToastMessage"]);

            
            #line default
            #line hidden
WriteLiteral("\'; // Lấy từ TempData nếu Controller đặt\r\n            // var messageType = \'");

            
            #line 109 "..\..\Views\Home\Menu.cshtml"
                          Write(TempData["ToastType"]);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n            // if (welcomeMessage) {\r\n            //     showToast(welcomeMessa" +
"ge, messageType || \'info\');\r\n            // }\r\n        });\r\n    </script>\r\n");

        
        #line default
        #line hidden
});

            
            #line 115 "..\..\Views\Home\Menu.cshtml"
  

            
            #line default
            #line hidden
WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
