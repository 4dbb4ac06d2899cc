/*
 * Renders the login page as one of two panels, chosen per request by comparing the server's
 * current time with a fixed target moment. Before that moment it writes a countdown card with four
 * digit boxes and a script seeded with the milliseconds the server has left; after it, it writes a
 * card explaining QR-code or personal-link sign-in, with a register link and a footer showing the
 * current year. Whichever panel is shown, a TempData message is added below it when present. A
 * "Scripts" section is then defined to turn the data-lucide placeholders into icons once the
 * document is ready.
 */
namespace ASP {
    #line 1 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    
    #line default
    #line hidden
    using System.Web;
    
    #line 4 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    using System.Web.Security;
    
    #line 5 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    using System.Web.Mvc.Ajax;
    
    #line 6 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 7 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    using System.Web.UI;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// The model type is dynamic, so the page takes no typed model, and the virtual-path attribute
    /// links the class to the Login view path that the view engine resolves.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Account/Login.cshtml")]
    public class _Page_Views_Account_Login_cshtml : System.Web.Mvc.WebViewPage<dynamic> {
        
        public _Page_Views_Account_Login_cshtml() {
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not a
        /// global_asax, so this property only works where that type is the application class.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Everything is written in document order into one body, and setting Layout before any
        /// output makes the named mobile layout wrap that body.
        /// </summary>
        public override void Execute() {
            
            #line 3 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
  
    ViewBag.Title = "Đăng nhập";
    Layout = "~/Views/Shared/_MobileLayout.cshtml";

    // The value is built with DateTimeKind.Unspecified, and the DateTime comparison ignores Kind,
    // so it is read as server-local time against DateTime.Now.
    var targetDate = new DateTime(2026, 1, 11, 0, 0, 0);
    // This check runs on the server, and the countdown script counts down the time the server has
    // left, so the page reloads once the server's clock passes the date, whatever the browser's
    // clock or time zone.
    var isAfterTarget = DateTime.Now >= targetDate;

            
            #line default
            #line hidden
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"flex flex-col items-center justify-center min-h-[calc(100vh-150px)] px-6\"" +
"");

WriteLiteral(">\r\n");

            
            #line 17 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
        
            
            #line default
            #line hidden
            
            #line 17 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
         // Only one of the two panels is ever written for a request; the TempData message and the
         // Scripts section below are added in both cases.
         if (!isAfterTarget)
        {

            
            #line default
            #line hidden
// The countdown card and its script are only written on this branch, so the reload in the script
// is what lets a waiting visitor reach the other panel.
WriteLiteral("            <div");

WriteLiteral(" id=\"countdown-screen\"");

WriteLiteral(" class=\"text-center p-4 md:p-8 bg-white rounded-2xl shadow-2xl max-w-lg w-ful" +
"l mx-4\"");

WriteLiteral(">\r\n                <h1");

WriteLiteral(" class=\"text-2xl md:text-4xl font-bold text-[#004494] font-garamond mb-2 uppercas" +
"e\"");

WriteLiteral(">Sự kiện sắp diễn ra</h1>\r\n                <p");

WriteLiteral(" class=\"text-gray-500 text-sm md:text-base mb-6 md:mb-8\"");

WriteLiteral(">Hệ thống mở đăng nhập: <br");

WriteLiteral(" class=\"md:hidden\"");

WriteLiteral(" /><b>11/01/2026</b></p>\r\n\r\n                <div");

WriteLiteral(" class=\"grid grid-cols-4 gap-2 md:gap-4 mb-8\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" class=\"bg-[#004494] text-white p-2 md:p-4 rounded-lg flex flex-col justify-cente" +
"r items-center\"");

WriteLiteral(">\r\n                        <span");

// The ids days, hours, minutes and seconds are looked up by getElementById in the script below, so
// renaming any of them leaves that box unchanged and makes the script throw when it sets innerText
// on null.
WriteLiteral(" id=\"days\"");

WriteLiteral(" class=\"block text-xl md:text-4xl font-bold leading-none\"");

// Each box starts as 00 and keeps that text until the first timer tick, one second after the page
// loads.
WriteLiteral(">00</span>\r\n                        <span");

WriteLiteral(" class=\"text-[10px] md:text-xs uppercase mt-1 opacity-80\"");

WriteLiteral(">Ngày</span>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"bg-[#004494] text-white p-2 md:p-4 rounded-lg flex flex-col justify-cente" +
"r items-center\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" id=\"hours\"");

WriteLiteral(" class=\"block text-xl md:text-4xl font-bold leading-none\"");

WriteLiteral(">00</span>\r\n                        <span");

WriteLiteral(" class=\"text-[10px] md:text-xs uppercase mt-1 opacity-80\"");

WriteLiteral(">Giờ</span>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"bg-[#004494] text-white p-2 md:p-4 rounded-lg flex flex-col justify-cente" +
"r items-center\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" id=\"minutes\"");

WriteLiteral(" class=\"block text-xl md:text-4xl font-bold leading-none\"");

WriteLiteral(">00</span>\r\n                        <span");

WriteLiteral(" class=\"text-[10px] md:text-xs uppercase mt-1 opacity-80\"");

WriteLiteral(">Phút</span>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"bg-[#004494] text-white p-2 md:p-4 rounded-lg flex flex-col justify-cente" +
"r items-center\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" id=\"seconds\"");

WriteLiteral(" class=\"block text-xl md:text-4xl font-bold leading-none\"");

WriteLiteral(">00</span>\r\n                        <span");

WriteLiteral(" class=\"text-[10px] md:text-xs uppercase mt-1 opacity-80\"");

WriteLiteral(">Giây</span>\r\n                    </div>\r\n                </div>\r\n\r\n              <" +
"a");

WriteLiteral(" href=\"https://forms.office.com/pages/responsepage.aspx?id=YOUR_FORM_ID" +
"&origin=lprLink&r" +
"oute=shorturl\"");

WriteLiteral("\r\n                 class=\"inline-flex items-center justify-center px-6 py-2 mt-4" +
" border-2 border-[#004494] text-[#004494] font-bold rounded-full hover:bg-bl" +
"ue-50 transition text-sm md:text-base\"");

WriteLiteral(">\r\n                  <i");

WriteLiteral(" data-lucide=\"pen-line\"");

WriteLiteral(" class=\"w-5 h-5 mr-2\"");

WriteLiteral("></i> Đăng ký tham dự\r\n              </a>\r\n            </div>\r\n");

// The script counts down the milliseconds the server has left until targetDate, from when the page
// arrives; when distance turns negative it stops the timer and reloads so the server picks the
// signed-in branch. Example: 90061000 ms left gives 1 day, 1 hour, 1 minute and 1 second, shown as
// 01:01:01:01.
WriteLiteral("            <script>\r\n                // Target Date: 2026-01-11 00:00:00\r\n     " +
"           var countDownDate = new Date().getTime() + ");
// DateTime.Now is read again here, a moment after isAfterTarget was set, so near the boundary this
// value can be zero or slightly negative; the script then reloads on its first tick. The cast to
// long drops the fractional milliseconds, and adding the result to the browser's own getTime means
// a wrong browser clock does not shift the countdown, though network delay makes it finish
// slightly late.
Write((long)(targetDate - DateTime.Now).TotalMilliseconds);
// The timer fires every 1000 ms, and each value is zero-padded only below 10, so a count of 100
// days or more shows three digits. Example: 3725000 ms left gives 0 days, 1 hour, 2 minutes and 5
// seconds, shown as 00:01:02:05.
WriteLiteral(";\r\n\r" +
"\n                var x = setInterval(function () {\r\n                    var " +
"now = new Date().getTime();\r\n                    var distance = countDownDat" +
"e - now;\r\n\r\n                    if (distance < 0) {\r\n                       " +
" clearInterval(x);\r\n                        location.reload(); // Tự động lo" +
"ad lại trang khi hết giờ để hiện form login\r\n                        return;" +
"\r\n                    }\r\n\r\n                    var days = Math.floor(distan" +
"ce / (1000 * 60 * 60 * 24));\r\n                    var hours = Math.floor((di" +
"stance % (1000 * 60 * 60 * 24)) / (1000 * 60 * 60));\r\n                    " +
"var minutes = Math.floor((distance % (1000 * 60 * 60)) / (1000 * 60));\r\n   " +
"                 var seconds = Math.floor((distance % (1000 * 60)) / 1000);\r" +
"\n\r\n                    document.getElementById(\"days\").innerText = days < 10" +
" ? \"0\" + days : days;\r\n                    document.getElementById(\"hours\"" +
").innerText = hours < 10 ? \"0\" + hours : hours;\r\n                    documen" +
"t.getElementById(\"minutes\").innerText = minutes < 10 ? \"0\" + minutes : minut" +
"es;\r\n                    document.getElementById(\"seconds\").innerText = sec" +
"onds < 10 ? \"0\" + seconds : seconds;\r\n                }, 1000);\r\n            " +
"</script>\r\n");

            
            #line 107 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
// Once the target has passed, no countdown markup or script is written, so the timer ids above do
// not exist in this branch.
WriteLiteral("            <div");

WriteLiteral(" class=\"mb-8 p-4 bg-white rounded-full shadow-lg\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"qr-code\"");

WriteLiteral(" class=\"w-16 h-16 text-primary\"");

WriteLiteral("></i>\r\n            </div>\r\n");

WriteLiteral("            <h2");

WriteLiteral(" class=\"text-3xl font-bold text-primary font-garamond mb-4 text-center\"");

WriteLiteral(">\r\n                Chào mừng bạn!\r\n            </h2>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"bg-white p-6 rounded-xl shadow-md border border-neutral w-full max-w-s" +
"m text-center\"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" class=\"text-darkneutral mb-4 leading-relaxed\"");

WriteLiteral(">\r\n                    Hệ thống sử dụng phương thức đăng nhập nhanh qua <b>Mã QR" +
"</b> hoặc <b>Liên kết cá nhân</b>.\r\n                </p>\r\n\r\n                <di" +
"v");

WriteLiteral(" class=\"space-y-3\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"flex items-start text-left text-sm text-darkneutral p-3 bg-gray-50 rou" +
"nded-lg\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"scan-line\"");

WriteLiteral(" class=\"w-5 h-5 mr-3 text-secondary flex-shrink-0 mt-0.5\"");

WriteLiteral("></i>\r\n                        <span>Vui lòng quét Mã QR trên thư mời hoặ" +
"c thẻ của bạn để truy cập.</span>\r\n                    </div>\r\n\r\n             " +
"       <div");

WriteLiteral(" class=\"flex items-start text-left text-sm text-darkneutral p-3 bg-gray-50 rou" +
"nded-lg\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"link\"");

WriteLiteral(" class=\"w-5 h-5 mr-3 text-secondary flex-shrink-0 mt-0.5\"");

WriteLiteral("></i>\r\n                        <span>Hoặc nhấp vào đường link được gửi tron" +
"g Email xác nhận.</span>\r\n                    </div>\r\n                    \r" +
"\n                </div>\r\n                <div");

WriteLiteral(" class=\"space-y-3\"");

WriteLiteral(">\r\n                    <a");

// The register link is a site-relative path, so it resolves against whichever host served the
// page.
WriteLiteral(" href=\"/Home/Register\"");

WriteLiteral("\r\n                       class=\"inline-flex items-center justify-center px-6 py-2" +
" mt-4 border-2 border-[#004494] text-[#004494] font-bold rounded-full hover:bg-" +
"blue-50 transition text-sm md:text-base\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" data-lucide=\"pen-line\"");

WriteLiteral(" class=\"w-5 h-5 mr-2\"");

WriteLiteral("></i> Đăng ký tham dự\r\n                    </a>\r\n                </d" +
"iv>\r\n            </div>\r\n");

WriteLiteral("            <p");

WriteLiteral(" class=\"text-xs text-gray-400 mt-8 text-center\"");

WriteLiteral(">\r\n                Cần hỗ trợ? Vui lòng liên hệ bàn tư vấn.<br />\r\n            " +
"    Copyright © ");

            
            #line 151 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
                        // The year comes from the server clock at render time, so it changes
                        // without any edit to the view.
                        Write(DateTime.Now.Year);

            
            #line default
            #line hidden
WriteLiteral(" Melbeto Software.\r\n            </p>\r\n");

            
            #line 153 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("\r\n");

            
            #line 155 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
         // Reading TempData here marks the entry for removal at the end of the request, so the
         // message appears on this render only, unless it is kept elsewhere.
         if (TempData["ToastMessage"] != null)
        {

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"mt-6 text-red-600 font-medium text-center bg-red-100 px-4 py-2 rounded" +
"-lg\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 158 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
           // Write HTML-encodes the value unless it is an IHtmlString, so plain text placed in
           // ToastMessage is shown literally rather than parsed as markup.
           Write(TempData["ToastMessage"]);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n");

            
            #line 160 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n\r\n");

            
            #line 163 "D:\MELRIREL\MELRIREL_Repository_backup\Views\Account\Login.cshtml"
     // DefineSection only registers the delegate; its text is written where the layout calls
     // RenderSection("Scripts"), and if the layout never renders a section that is defined, the
     // page fails at render time. The script expects jQuery and the lucide library to be loaded
     // before it runs, otherwise $ or lucide is undefined and none of the data-lucide icons in
     // either panel are drawn.
     DefineSection("Scripts", delegate() {
WriteLiteral("\r\n        <script>\r\n            $(document).ready(function () {\r\n      " +
"          lucide.createIcons();\r\n            });\r\n        </script>\r\n    ");

});

        }
    }
}

namespace __ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.UI;
    
    
	/// <summary>
	/// The private constructor means this class cannot be instantiated from outside, and its one
	/// static method builds a new page object on each call, so no page instance is shared between
	/// calls.
	/// </summary>
	internal class FastObjectFactory_app_web_343prshz
    {
        private FastObjectFactory_app_web_343prshz()
        {
        }

        private static object Create_ASP__Page_Views_Account_Login_cshtml()
        {
            return new ASP._Page_Views_Account_Login_cshtml();
        }
    }
}
#pragma warning restore 1591
