#pragma warning disable 1591

namespace ASP {
    #line 1 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\Shared\_MobileLayout.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    using System.Runtime.CompilerServices;
    
    #line 12 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 13 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    #line 14 "..\..\Views\Shared\_MobileLayout.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WebPageGenerator", "2.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_MobileLayout.cshtml")]
    public class _Page_Views_Shared__MobileLayout_cshtml : System.Web.Mvc.WebViewPage<object> {
        public _Page_Views_Shared__MobileLayout_cshtml() {
        }
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute() {
            
            #line 123 "..\..\Views\Shared\_MobileLayout.cshtml"
  
    bool hasToastMessage = TempData["ToastMessage"] != null;
    string toastType = TempData["ToastType"] as string;

    string bgColor = "bg-blue-600"; // Default Info
    string iconName = "info";
    string textColor = "text-white";

    if (hasToastMessage)
    {
        switch (toastType)
        {
            case "success":
                bgColor = "bg-green-600";
                iconName = "check-circle";
                break;
            case "error":
                bgColor = "bg-red-600";
                iconName = "alert-circle";
                break;
            case "warning":
                bgColor = "bg-yellow-400";
                iconName = "alert-triangle";
                textColor = "text-black";
                break;

        }
    }
    

#line default
#line hidden
WriteLiteral("<!DOCTYPE html>\r\n<html");

WriteLiteral(" lang=\"vi\"");

WriteLiteral(">\r\n<head>\r\n    <meta");

WriteLiteral(" charset=\"UTF-8\"");

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, initial-scale=1.0\"");

WriteLiteral(" />\r\n    <title>");

            
            #line 160 "..\..\Views\Shared\_MobileLayout.cshtml"
      Write(ViewBag.Title);

            
            #line default
            #line hidden
WriteLiteral(" - Torvilix\'s Open Day</title>\r\n    <script");

WriteLiteral(" src=\"https://cdn.tailwindcss.com\"");

WriteLiteral("></script>\r\n    <link");

WriteLiteral(" rel=\"preconnect\"");

WriteLiteral(" href=\"https://fonts.googleapis.com\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"preconnect\"");

WriteLiteral(" href=\"https://fonts.gstatic.com\"");

WriteLiteral(" crossorigin />\r\n    <link");

WriteLiteral(" href=\"https://fonts.googleapis.com/css2?family=EB+Garamond:ital,wght@0,400..800;1," +
"400..800&display=swap\"\r\n          rel=\"stylesheet\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteAttribute("href", Tuple.Create(" href=\"", 582), Tuple.Create("\"", 608)
, Tuple.Create(Tuple.Create("", 589), Tuple.Create<System.Object, System.Int32>(Href("~/Content/index.css")
, 589), false)
);

WriteLiteral(" />\r\n\r\n    <script");

WriteLiteral(" src=\"https://unpkg.com/lucide@latest\"");

WriteLiteral("></script>\r\n\r\n    <script");

WriteLiteral(" src=\"https://code.jquery.com/jquery-3.7.1.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/qrcodejs/1.0.0/qrcode.min.js\"");

WriteLiteral(@"></script>
    <script>
        // Cấu hình Tailwind CSS
        tailwind.config = {
            content: [""./**/*.cshtml""],
            theme: {
                extend: {
                    colors: {
                        primary: '#004494',        // Torvilix Primary Blue
                        secondary: '#FFC425',      // Torvilix Yellow
                        darkneutral: '#6D6E71',    // Gray 1
                        neutral: '#E6E7E8',        // Gray 3
                        highlight: '#CEECF5',
                    },
                    fontFamily: {
                        Halyard: [""Halyard"", ""EB Garamond"", ""serif""],
                    },
                },
            },
        };
    </script>
    <style>
        /* CSS cho popup thông tin user */
        .user-info-popup {
            display: none;
            position: fixed;
            left: 0;
            top: 0;
            width: 100%;
            height: 100%;
            background-color: rgba(0, 0, 0, 0.5);
            justify-content: center;
            align-items: center;
            z-index: 1000;
        }

        .user-info-content {
            background-color: #E6E7E8;
            border-radius: 8px;
            box-shadow: 0 4px 6px rgba(0, 0, 0, 0.1);
            width: 90%;
            max-width: 400px;
            padding: 24px;
            text-align: center;
            position: relative;
        }

        .user-info-close {
            position: absolute;
            top: 10px;
            right: 10px;
            cursor: pointer;
            font-size: 28px;
            font-weight: bold;
            color: #6D6E71;
        }

        .user-info-close-footer {
            cursor: pointer;
            font-size: 15px;
            font-weight: bold;
            color: red;
            margin-top: 15px;
            display: inline-block;
        }

        #qrcode-container {
            border: 5px solid #FFC425;
            padding: 10px;
            display: inline-block;
            background-color: #004494;
            margin-top: 15px;
            margin-bottom: 15px;
            position: relative;
            box-shadow: 0 2px 4px rgba(0, 0, 0, 0.1);
        }

        #qr-logo {
            position: absolute;
            top: 50%;
            left: 50%;
            transform: translate(-50%, -50%);
            width: 50px;
            height: 50px;
            background-color: white;
            padding: 2px;
            border-radius: 25px;
            box-shadow: 0 1px 3px rgba(0, 0, 0, 0.2);
        }

        /* CSS cho User Button */
        .user-button {
            position: fixed;
            bottom: 20px;
            right: 20px;
            z-index: 999;
            background-color: #004494;
            color: white;
            border-radius: 50%;
            width: 60px;
            height: 60px;
            display: flex;
            align-items: center;
            justify-content: center;
            box-shadow: 0 4px 10px rgba(0, 0, 0, 0.2);
            cursor: pointer;
        }

        /* CSS cho Survey Button */
        .survey-button {
            position: fixed;
            bottom: 20px;
            left: 20px;
            z-index: 999;
            background-image: url('../../content/image/survey.png');
            border-radius: 50%;
            width: 60px;
            height: 60px;
            display: flex;
            align-items: center;
            justify-content: center;
            box-shadow: 0 4px 10px rgba(0, 0, 0, 0.2);
            cursor: pointer;
            transition: transform 0.3s ease;
        }
    </style>
</head>
<body");

WriteLiteral(" class=\"bg-neutral font-Halyard\"");

WriteLiteral(">\r\n\r\n    <header");

WriteLiteral(" class=\"bg-white shadow-sm\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"w-full bg-primary\"");

WriteLiteral(">\r\n            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 4747), Tuple.Create("\"", 4775)
, Tuple.Create(Tuple.Create("", 4753), Tuple.Create<System.Object, System.Int32>(Href("~/Content/Image/bg.png")
, 4753), false)
);

WriteLiteral(" class=\"w-full h-auto object-cover\"");

WriteLiteral(" alt=\"Torvilix\'s Open Day Banner\"");

WriteLiteral(" />\r\n        </div>\r\n    </header>\r\n\r\n    <main");

WriteLiteral(" class=\"px-3 py-4\"");

WriteLiteral(">\r\n        ");

            
            #line 404 "..\..\Views\Shared\_MobileLayout.cshtml"
   Write(RenderBody());

            
            #line default
            #line hidden
WriteLiteral("\r\n    </main>\r\n\r\n    <footer");

WriteLiteral(" class=\"text-center p-4 mt-8\"");

WriteLiteral(">\r\n        <p");

WriteLiteral(" class=\"text-muted text-sm text-darkneutral\"");

WriteLiteral(">Copyright © ");

            
            #line 411 "..\..\Views\Shared\_MobileLayout.cshtml"
                             Write(DateTime.Now.Year);

            
            #line default
            #line hidden
WriteLiteral(" Torvilix University</p>\r\n    </footer>\r\n\r\n    <a");

WriteAttribute("href", Tuple.Create(" href=\"", 5129), Tuple.Create("\"", 5165)
, Tuple.Create(Tuple.Create("", 5136), Tuple.Create<System.Object, System.Int32>(Url.Action("Survey", "Home")
, 5136), false)
);

WriteLiteral(" class=\"survey-button\"");

WriteLiteral(" title=\"Survey nhận quà\"");

WriteLiteral("></a>\r\n\r\n    <div");

WriteLiteral(" class=\"h-24\"");

WriteLiteral("></div>\r\n\r\n\r\n\r\n");

            
            #line 421 "..\..\Views\Shared\_MobileLayout.cshtml"
     if (hasToastMessage)
    {

#line default
#line hidden
WriteLiteral("        <div");

WriteLiteral(" id=\"toast-notification\"");

WriteAttribute("class", Tuple.Create("\r\n             class=\"", 5981), Tuple.Create("\"", 6206)
, Tuple.Create(Tuple.Create("", 6003), Tuple.Create("fixed", 6003), true)
, Tuple.Create(Tuple.Create(" ", 6008), Tuple.Create("top-5", 6009), true)
, Tuple.Create(Tuple.Create(" ", 6014), Tuple.Create("left-1/2", 6015), true)
, Tuple.Create(Tuple.Create(" ", 6023), Tuple.Create("transform", 6024), true)
, Tuple.Create(Tuple.Create(" ", 6033), Tuple.Create("-translate-x-1/2", 6034), true)
, Tuple.Create(Tuple.Create(" ", 6050), Tuple.Create("z-[9999]", 6051), true)
, Tuple.Create(Tuple.Create(" ", 6059), Tuple.Create("flex", 6060), true)
, Tuple.Create(Tuple.Create(" ", 6064), Tuple.Create("items-center", 6065), true)
, Tuple.Create(Tuple.Create(" ", 6077), Tuple.Create("w-[90%]", 6078), true)
, Tuple.Create(Tuple.Create(" ", 6085), Tuple.Create("max-w-sm", 6086), true)
, Tuple.Create(Tuple.Create(" ", 6094), Tuple.Create("p-4", 6095), true)
, Tuple.Create(Tuple.Create(" ", 6098), Tuple.Create("rounded-lg", 6099), true)
, Tuple.Create(Tuple.Create(" ", 6109), Tuple.Create("shadow-2xl", 6110), true)
, Tuple.Create(Tuple.Create(" ", 6120), Tuple.Create("transition-all", 6121), true)
, Tuple.Create(Tuple.Create(" ", 6135), Tuple.Create("duration-300", 6136), true)
, Tuple.Create(Tuple.Create(" ", 6148), Tuple.Create("ease-in-out", 6149), true)
, Tuple.Create(Tuple.Create(" ", 6160), Tuple.Create("translate-y-0", 6161), true)
, Tuple.Create(Tuple.Create(" ", 6174), Tuple.Create("opacity-100", 6175), true)
, Tuple.Create(Tuple.Create(" ", 6186), Tuple.Create<System.Object, System.Int32>(bgColor
, 6187), false)
, Tuple.Create(Tuple.Create(" ", 6195), Tuple.Create<System.Object, System.Int32>(textColor
, 6196), false)
);

WriteLiteral("\r\n             role=\"alert\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"inline-flex items-center justify-center flex-shrink-0 w-8 h-8 rounded-lg b" +
"g-white/20\"");

WriteLiteral(">\r\n                <i");

WriteAttribute("data-lucide", Tuple.Create(" data-lucide=\"", 6268), Tuple.Create("\"", 6287)
            
            #line 430 "..\..\Views\Shared\_MobileLayout.cshtml"
, Tuple.Create(Tuple.Create("", 6282), Tuple.Create<System.Object, System.Int32>(iconName
, 6282), false)
);

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"ml-3 text-sm font-bold break-words flex-1\"");

WriteLiteral(">");

            
            #line 432 "..\..\Views\Shared\_MobileLayout.cshtml"
                                                Write(TempData["ToastMessage"]);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"ml-auto -mx-1.5 -my-1.5 rounded-lg focus:ring-2 p-1.5 inline-flex h-8" +
" w-8 hover:bg-white/10 text-current\"");

WriteLiteral(" onclick=\"closeToast()\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"x\"");

WriteLiteral(" class=\"w-4 h-4\"");

WriteLiteral("></i>\r\n            </button>\r\n        </div>\r\n");

WriteLiteral(@"        <script>
            setTimeout(function () { closeToast(); }, 4000);

            function closeToast() {
                var toast = document.getElementById('toast-notification');
                if (toast) {
                    toast.classList.add('-translate-y-full', 'opacity-0');
                    setTimeout(function () { if (toast) toast.remove(); }, 300);
                }
            }
        </script>
");

            
            #line 451 "..\..\Views\Shared\_MobileLayout.cshtml"
    }

#line default
#line hidden
WriteLiteral("\r\n");

            
            #line 453 "..\..\Views\Shared\_MobileLayout.cshtml"
     if (Session["UserId"] != null)
    {

#line default
#line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"fixed bottom-6 left-0 right-0 flex justify-center z-40 pointer-events-n" +
"one\"");

WriteLiteral(">\r\n            <a");

WriteAttribute("href", Tuple.Create(" href=\"", 7403), Tuple.Create("\"", 7448)
            
            #line 455 "..\..\Views\Shared\_MobileLayout.cshtml"
, Tuple.Create(Tuple.Create("", 7410), Tuple.Create<System.Object, System.Int32>(Url.Action("History", "Registration")
, 7410), false)
);

WriteLiteral("\r\n               class=\"pointer-events-auto bg-[#FFC425] text-[#004494] hover:bg-yel" +
"low-300 px-6 py-3 rounded-full shadow-2xl font-bold border-2 border-white flex " +
"items-center gap-2 transform transition duration-200 hover:scale-105 active:sca" +
"le-95\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" data-lucide=\"calendar-check\"");

WriteLiteral(" class=\"w-5 h-5\"");

WriteLiteral("></i>\r\n                <span>Lịch trình của tôi</span>\r\n            </a>\r\n        </d" +
"iv>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"user-button\"");

WriteLiteral(" onclick=\"showUserInfoPopup()\"");

WriteLiteral(">\r\n            <svg");

WriteLiteral(" data-lucide=\"qr-code\"");

WriteLiteral(" width=\"28\"");

WriteLiteral(" height=\"28\"");

WriteLiteral(" color=\"white\"");

WriteLiteral("></svg>\r\n        </div>\r\n");

            
            #line 463 "..\..\Views\Shared\_MobileLayout.cshtml"
    }

#line default
#line hidden
WriteLiteral("\r\n    <div");

WriteLiteral(" id=\"userInfoPopup\"");

WriteLiteral(" class=\"user-info-popup\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"user-info-content\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"user-info-close\"");

WriteLiteral(" onclick=\"closeUserInfoPopup()\"");

WriteLiteral(">&times;</span>\r\n\r\n            <h3");

WriteLiteral(" class=\"text-xl font-bold text-primary mb-2\"");

WriteLiteral(">Xin chào, ");

            
            #line 470 "..\..\Views\Shared\_MobileLayout.cshtml"
                                                Write(Session["UserFullName"]);

            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n            <div");

WriteLiteral(" class=\"text-darkneutral mb-1\"");

WriteLiteral(">User: ");

            
            #line 471 "..\..\Views\Shared\_MobileLayout.cshtml"
                                                       Write(Session["UserEmail"]);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n            <p");

WriteLiteral(" class=\"text-darkneutral mb-3\"");

WriteLiteral(">Loại tài khoản: ");

            
            #line 472 "..\..\Views\Shared\_MobileLayout.cshtml"
                                                          Write(Session["roles"]);

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n\r\n");

WriteLiteral("            <center>\r\n                <div");

WriteLiteral(" id=\"qrcode-container\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" id=\"qrcode\"");

WriteLiteral("></div>\r\n                    <img");

WriteLiteral(" id=\"qr-logo\"");

WriteAttribute("src", Tuple.Create(" src=\"", 8654), Tuple.Create("\"", 8701)
, Tuple.Create(Tuple.Create("", 8660), Tuple.Create<System.Object, System.Int32>(Href("~/Content/Image/logo-torvilix-square.png")
, 8660), false)
);

WriteLiteral(" alt=\"Logo\"");

WriteLiteral(">\r\n                </div>\r\n            </center>\r\n            <p");

WriteLiteral(" class=\"text-darkneutral font-semibold mt-2\"");

WriteLiteral(">Vui lòng sử dụng mã này để điểm danh tại các hoạt động đã đăng ký</p>\r\n\r\n      " +
"      <span");

WriteLiteral(" class=\"user-info-close-footer\"");

WriteLiteral(" onclick=\"logoff()\"");

WriteLiteral(">Đăng xuất</span>\r\n");

// LogOff takes only a post carrying the anti-forgery token, so the button submits this form.
using (Html.BeginForm("LogOff", "Account", FormMethod.Post, new { id = "logoffForm" }))
{
    Write(Html.AntiForgeryToken());
}

WriteLiteral("        </div>\r\n    </div>\r\n\r\n    <script>\r\n        // Khởi tạo" +
" Icons\r\n        lucide.createIcons();\r\n\r\n        function showUserInfoPopup() {\r\n         " +
"   $(\'#userInfoPopup\').css(\'display\', \'flex\');\r\n        }\r\n\r\n        function closeUserInfoP" +
"opup() {\r\n            $(\'#userInfoPopup\').css(\'display\', \'none\');\r\n        }\r\n\r\n        funct" +
"ion logoff() {\r\n            document.getElementById(\'logoffForm\').submit();\r\n        }\r\n\r\n      " +
"  // Tạo QR Code\r\n        var userId = \'");

            
            #line 533 "..\..\Views\Shared\_MobileLayout.cshtml"
      Write(Session["UserId"]);

            
            #line default
            #line hidden
WriteLiteral(@"';
        if (userId) {
            new QRCode(document.getElementById(""qrcode""), {
                text: ""https://openday.example/Account/signin/"" + userId,
                width: 180,
                height: 180,
                colorDark: ""#FFFFFF"",
                colorLight: ""#004494"",
                correctLevel: QRCode.CorrectLevel.H
            });
        } else {
            var qrContainer = document.getElementById('qrcode-container');
            if (qrContainer) {
                qrContainer.innerHTML = ""<p class='text-sm text-red-600 p-4'>Không có thông tin.</p>"";
                qrContainer.style.borderColor = '#dc3545';
                qrContainer.style.backgroundColor = '#f8d7da';
            }
        }

        // Đóng popup khi nhấn Escape
        $(document).on(""keydown"", function (event) {
            if (event.key === ""Escape"") {
                closeUserInfoPopup();
            }
        });
    </script>

");

WriteLiteral("    ");

            
            #line 561 "..\..\Views\Shared\_MobileLayout.cshtml"
Write(RenderSection("Scripts", required: false));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n</body>\r\n</html>");

        }
    }
}
#pragma warning restore 1591
