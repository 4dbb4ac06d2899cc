/*
 * Renders the account area of a page header. For an authenticated request it reads the name, id
 * and role claims and writes a clickable greeting, a hidden logout form, a hidden popup showing
 * those claims and an inline script; for anonymous requests it writes only a login link. The
 * script ties the authenticated markup together: clicking the greeting opens the popup and draws a
 * QR code from the user id, the popup's logout span submits the hidden form, and Escape closes the
 * popup. Element ids written in the markup must match those the script looks up. The second
 * namespace holds a factory whose static methods each construct one page class.
 */
namespace ASP {
    using Microsoft.AspNet.Identity;
    using System;
    using System.Security.Claims;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using ASP;
    using Microsoft.Owin;
    
    
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_LoginPartial.cshtml")]
    public class _Page_Views_Shared__LoginPartial_cshtml : System.Web.Mvc.WebViewPage<object> {
        
        public _Page_Views_Shared__LoginPartial_cshtml() {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not a
        /// global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {


WriteLiteral("\r\n");


WriteLiteral("\r\n");

        // This check chooses between the two markup blocks below, so exactly one of them is
        // written per request.
        if (Request.IsAuthenticated)
        {
            // The cast throws InvalidCastException if the identity is not a ClaimsIdentity.
            // FindFirstValue returns null for a missing claim, and Write of null outputs nothing,
            // so an absent claim leaves an empty spot rather than failing.
            var claimsIdentity = (ClaimsIdentity)User.Identity;
            string name = claimsIdentity.FindFirstValue(ClaimTypes.Name);
            string userId = claimsIdentity.FindFirstValue(ClaimTypes.NameIdentifier);
            // Only the first role claim is read, so a visitor with several roles sees one.
            string role = claimsIdentity.FindFirstValue(ClaimTypes.Role);

WriteLiteral("    <div");

WriteLiteral(" style=\"text-align:right; margin:0 50px 50px 0\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"user-info\"");

// showUserPopup is declared in the script written further down this same branch, so the handler
// resolves once the page has loaded.
WriteLiteral(" onclick=\"showUserPopup()\"");

WriteLiteral(">\r\n            ");

WriteLiteral("\r\n            Xin chào, ");

            Write(name);

WriteLiteral(" | <img");

// Href resolves the app-relative "~" path against the application root, so the image works when
// the site runs under a virtual directory.
WriteAttribute("src", Tuple.Create(" src=\"", 754), Tuple.Create("\"", 787)
, Tuple.Create(Tuple.Create("", 760), Tuple.Create<System.Object, System.Int32>(Href("~/Content/Image/qr-scan.png")
, 760), false)
);

WriteLiteral(" alt=\"QR Code\"");

WriteLiteral(" />\r\n        </div>\r\n    </div>\r\n");

// Disposing the using block writes the closing form tag. The form has no visible controls and is
// submitted only by logoffUser, which finds it by the id logoutForm.
using (Html.BeginForm(
        actionName: "LogOff",
        controllerName: "Account",
        method: FormMethod.Post,
        htmlAttributes: new { id = "logoutForm" }))
{

                  // The anti-forgery token lands inside the form, so the POST to LogOff carries it
                  // for the action to validate.
                  Write(Html.AntiForgeryToken());

}

WriteLiteral("    <div");

WriteLiteral(" id=\"userPopup\"");

// The popup is hidden twice, by the hidden class and by inline display none. showUserPopup clears
// both and sets flex, and closeUserPopup restores both, so the two must change together.
WriteLiteral(" class=\"popup fixed inset-0 z-50 flex items-center justify-center bg-black bg-opacit" +
"y-50 hidden\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" id=\"userPopupContent\"");

WriteLiteral(" class=\"popup-content bg-neutral rounded-lg shadow-lg w-4/5 md:w-1/2 p-6 text-cen" +
"ter\"");

WriteLiteral(" style=\"background-color: #E1E1DE;\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"close1 cursor-pointer text-2xl\"");

WriteLiteral(" onclick=\"closeUserPopup()\"");

WriteLiteral(" style=\"float: right; font-weight: bold;\"");

WriteLiteral(">&times;</span>\r\n\r\n            ");

WriteLiteral("\r\n            <p>ID: ");

Write(userId);

WriteLiteral("</p>\r\n            <p>Họ tên: ");

            Write(name);

WriteLiteral("</p>\r\n            <p>Đối tượng: ");

            Write(role);

WriteLiteral("</p>\r\n            <center>\r\n                ");

WriteLiteral("\r\n                <div");

WriteLiteral(" id=\"userQrCode\"");

WriteLiteral(" class=\"mx-auto my-4 p-4 bg-white inline-block\"");

// generateUserQrCode looks for this placeholder text to decide that no code has been drawn yet.
WriteLiteral(">\r\n                    <p>Đang tạo QR Code...</p> ");

WriteLiteral("\r\n                </div>\r\n            </center>\r\n            <p>Sử dụng mã này để" +
" điểm danh</p>\r\n            <br />\r\n            ");

WriteLiteral("\r\n            <span");

WriteLiteral(" class=\"close2 cursor-pointer text-base text-red-600 font-bold\"");

WriteLiteral(" onclick=\"logoffUser()\"");

WriteLiteral(">Đăng xuất</span>\r\n        </div>\r\n    </div>\r\n");

// The functions are declared globally and written only for authenticated users. The anonymous
// markup below never calls them.
WriteLiteral("    <script>\r\n        // Hàm hiển thị popup user\r\n        function showUserPopup() {\r" +
"\n            console.log(\"Showing user info popup (userPopup).\");\r\n            var popup " +
"= document.getElementById(\'userPopup\');\r\n            if (popup) {\r\n                popup" +
".classList.remove(\'hidden\');\r\n                popup.style.display = \'flex\'; // Sử dụng f" +
"lex để căn giữa\r\n                generateUserQrCode(); // Gọi hàm tạo QR khi mở popup\r\n   " +
"         }\r\n        }\r\n\r\n        // Hàm đóng popup user\r\n        function closeUserPopup() {" +
"\r\n            console.log(\"Closing user info popup (userPopup).\");\r\n            var popup" +
" = document.getElementById(\'userPopup\');\r\n            if (popup) {\r\n                popup.c" +
"lassList.add(\'hidden\');\r\n                popup.style.display = \'none\';\r\n            }" +
"\r\n        }\r\n\r\n        // Hàm đăng xuất (submit form ẩn)\r\n        function logoffUser() {\r\n   " +
"         console.log(\"Logging off user via logoffUser()...\");\r\n            var logoutForm = doc" +
"ument.getElementById(\'logoutForm\');\r\n            if (logoutForm) {\r\n                logout" +
"Form.submit();\r\n            } else {\r\n                console.error(\"Logout form not foun" +
"d!\");\r\n            }\r\n        }\r\n\r\n        // Hàm tạo QR Code\r\n        function generateUserQr" +
"Code() {\r\n            var userIdForQr = \'");

                              // Write places userId between the single quotes of userIdForQr. When
                              // the claim is missing the variable is empty, so the script shows
                              // its no-information message instead of a code.
                              Write(userId);

// The code is drawn when the placeholder is still present or no canvas exists. For example, on the
// first open the placeholder is found, the container is cleared and a 200 by 200 code at
// correction level H is drawn. On a second open the placeholder is gone and a canvas exists, so it
// only logs. If the QRCode constructor throws, an error message replaces the content; with no
// canvas left, the next open tries again. The Escape listener is added once per page render.
WriteLiteral("\'; // Lấy userId từ C#\r\n            var qrCodeContainer = document.getElementById(\"userQrCode\");\r\n" +
"\r\n            if (userIdForQr && qrCodeContainer) {\r\n                // Chỉ tạo nếu chưa" +
" có QR hoặc ID thay đổi (hiếm khi xảy ra)\r\n                if (qrCodeContainer.innerHTML.inclu" +
"des(\'Đang tạo QR Code\') || !qrCodeContainer.querySelector(\'canvas\')) {\r\n                 " +
"   console.log(\"Generating QR Code for UserID:\", userIdForQr);\r\n                    qrCode" +
"Container.innerHTML = \'\'; // Xóa nội dung cũ\r\n                    try {\r\n                 " +
"       var qrcode = new QRCode(qrCodeContainer, {\r\n                            text: `https:/" +
"/checkin.example/home/signin/${userIdForQr}`, // URL điểm danh - Sửa nếu cần\r\n                 " +
"           width: 200,\r\n                            height: 200,\r\n                            colo" +
"rDark: \"#000000\",\r\n                            colorLight: \"#ffffff\",\r\n                  " +
"          correctLevel: QRCode.CorrectLevel.H\r\n                        });\r\n                " +
"    } catch (e) {\r\n                        console.error(\"Error generating QR Code:\", e);\r\n    " +
"                    qrCodeContainer.innerHTML = \"<p>Lỗi tạo QR code.</p>\";\r\n                " +
"    }\r\n                } else {\r\n                     console.log(\"QR Code already gener" +
"ated.\");\r\n                 }\r\n            } else if (qrCodeContainer) {\r\n                c" +
"onsole.log(\"No UserID found for QR Code.\");\r\n                qrCodeContainer.innerHTML = \"<" +
"p>Không có thông tin QR.</p>\";\r\n            } else {\r\n                 console.warn(\"QR C" +
"ode container \'userQrCode\' not found.\");\r\n             }\r\n        }\r\n\r\n        // Đóng p" +
"opup bằng phím Esc\r\n        document.addEventListener(\"keydown\", function (event) {\r\n        " +
"    if (event.key === \"Escape\") {\r\n                closeUserPopup();\r\n            }\r\n     " +
"   });\r\n    </script>\r\n");

    }
    else
    {

// For anonymous users no popup, form or script is written.
WriteLiteral("    <div");

WriteLiteral(" style=\"text-align:right; margin:0 50px 50px 0\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"user-info\"");

WriteLiteral(">\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

            // The link targets the Login action of the Account controller with no route values and
            // the id loginLink.
            Write(Html.ActionLink("Đăng nhập", "Login", "Account", null, new { id = "loginLink" }));

WriteLiteral("\r\n        </div>\r\n        ");

WriteLiteral("\r\n        ");

WriteLiteral("\r\n    </div>\r\n");

    }
}
    }
}

namespace __ASP {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.EnterpriseServices;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Mvc;
    using System.Web.UI;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.WebPages;
    
    
    /// <summary>
    /// The private constructor stops instances from being made. Each static method returns a new
    /// page object typed as object, so callers need no compile-time reference to the page type.
    /// </summary>
    internal class FastObjectFactory_app_web_fr15nybg {
        
        private FastObjectFactory_app_web_fr15nybg() {
        }
        
        private static object Create_ASP__Page_Views_Shared__MobileLayout_cshtml() {
            return new ASP._Page_Views_Shared__MobileLayout_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared__LoginPartial_cshtml() {
            return new ASP._Page_Views_Shared__LoginPartial_cshtml();
        }
    }
}
