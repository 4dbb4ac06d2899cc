#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.CodeDom.Compiler;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    #line 1 "..\..\Views\Regist\scanner.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Regist\scanner.cshtml"
    
    #line default
    #line hidden
    using System.Runtime.CompilerServices;
    
    #line 3 "..\..\Views\Regist\scanner.cshtml"
    
    #line default
    #line hidden

    [CompilerGenerated()]
    [GeneratedCode("RazorGenerator", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Regist/scanner.cshtml")]
    public class _Page_Views_Regist_scanner_cshtml : System.Web.Mvc.WebViewPage<LorroNix.Models.CLASS>
    {
        public _Page_Views_Regist_scanner_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
  
    ViewBag.Title = "Quét QR Điểm Danh";
    Layout = "~/Views/Shared/_LayoutScanner.cshtml";

    // Lấy số liệu từ ViewBag
    int totalRegist = (ViewBag.TotalRegist != null) ? (int)ViewBag.TotalRegist : 0;
    int currentCheckin = (ViewBag.CurrentCheckin != null) ? (int)ViewBag.CurrentCheckin : 0;

WriteLiteral(@"

<style>
    .scan-container {
        max-width: 600px;
        margin: 0 auto;
    }

    /* Khung camera */
    .camera-box {
        position: relative;
        width: 100%;
        border-radius: 12px;
        overflow: hidden;
        background: #000;
        box-shadow: 0 4px 12px rgba(0,0,0,0.15);
    }

    #reader {
        width: 100%;
        min-height: 300px; /* Chiều cao tối thiểu để không bị xẹp */
        background: #000;
    }

    /* Overlay khung ngắm (Chỉ trang trí) */
    .scan-overlay {
        position: absolute;
        top: 0;
        left: 0;
        right: 0;
        bottom: 0;
        pointer-events: none; /* Để click xuyên qua được */
        border: 2px solid rgba(255,255,255,0.1);
        z-index: 10;
    }

    .scan-target {
        position: absolute;
        top: 50%;
        left: 50%;
        transform: translate(-50%, -50%);
        width: 250px;
        height: 250px;
        border: 4px solid #FFC425; /* Màu vàng */
        border-radius: 16px;
        box-shadow: 0 0 0 9999px rgba(0,0,0,0.5); /* Làm tối vùng xung quanh */
    }

    /* Thông tin lớp học */
    .info-box {
        background: #fff;
        padding: 20px;
        border-radius: 12px;
        margin-bottom: 20px;
        border-left: 5px solid #004494; /* Màu xanh */
        box-shadow: 0 2px 8px rgba(0,0,0,0.05);
    }

    .class-title {
        font-weight: 700;
        color: #004494;
        margin-top: 0;
        font-size: 1.25rem;
    }

    /* Hộp thống kê */
    .stat-box {
        text-align: center;
        padding: 15px;
        background: #fff;
        border: 1px solid #e9ecef;
        border-radius: 10px;
        box-shadow: 0 2px 4px rgba(0,0,0,0.02);
    }

    .stat-number {
        font-size: 24px;
        font-weight: 800;
        color: #004494;
        line-height: 1.2;
    }

    .stat-label {
        font-size: 0.85rem;
        color: #6c757d;
        text-transform: uppercase;
        font-weight: 600;
    }

    /* Thông báo kết quả */
    #result-message {
        display: none;
        margin-top: 15px;
        font-size: 1rem;
        font-weight: 500;
        border-radius: 8px;
        box-shadow: 0 2px 6px rgba(0,0,0,0.1);
    }
</style>

<div class=""container-fluid mt-4 mb-5"">
    <div class=""scan-container"">

        <div class=""info-box"">
            <div class=""d-flex justify-content-between align-items-start"">
                <div>
                    <h3 class=""class-title""><i class=""fas fa-chalkboard-teacher mr-2""></i>");
            
            #line 147 "..\..\Views\Regist\scanner.cshtml"
                                                                                      Write(Model.ClassName);
            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n                    <div class=\"text-muted mt-2\">\r\n                        <div class=\"mb-1\"><i class=\"far fa-clock mr-2 text-primary\"></i> <strong>Giờ:</strong> ");
            
            #line 149 "..\..\Views\Regist\scanner.cshtml"
                                                                                                    Write(Model.StartTime.ToString("HH:mm"));
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                        <div><i class=\"fas fa-map-marker-alt mr-2 text-danger\"></i> <strong>Phòng:</strong> ");
            
            #line 150 "..\..\Views\Regist\scanner.cshtml"
                                                                                                  Write(Model.RoomNumber);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </div>\r\n                </div>\r\n                <a");
WriteAttribute("href", Tuple.Create(" href=\"", 3385), Tuple.Create("\"", 3431)
, Tuple.Create(Tuple.Create("", 3392), Tuple.Create<System.Object, System.Int32>(Url.Action("CheckinManager", "Regist")
, 3392), false)
);
WriteLiteral(" class=\"btn btn-outline-secondary btn-sm rounded-pill px-3\">\r\n                    <i class=\"fas fa-arrow-left mr-1\"></i> Quay lại\r\n                </a>\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"row mb-4\">\r\n            <div class=\"col-6\">\r\n                <div class=\"stat-box\">\r\n                    <div class=\"stat-label\">Tổng đăng ký</div>\r\n                    <div class=\"stat-number\">");
            
            #line 163 "..\..\Views\Regist\scanner.cshtml"
                                        Write(totalRegist);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                </div>\r\n            </div>\r\n            <div class=\"col-6\">\r\n                <div class=\"stat-box\">\r\n                    <div class=\"stat-label\">Đã điểm danh</div>\r\n                    <div class=\"stat-number text-success\" id=\"checkin-count\">");
            
            #line 169 "..\..\Views\Regist\scanner.cshtml"
                                                                          Write(currentCheckin);
            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"camera-box\">\r\n            <div id=\"reader\"></div>\r\n\r\n            <div class=\"scan-overlay\">\r\n                <div class=\"scan-target\"></div>\r\n            </div>\r\n        </div>\r\n\r\n        <div id=\"result-message\" class=\"alert text-center py-3\" role=\"alert\"></div>\r\n\r\n        <div class=\"text-center mt-3\">\r\n            <small class=\"text-muted\"><i class=\"fas fa-info-circle\"></i> Đưa mã QR vào khung vàng để điểm danh</small>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n<audio id=\"audio-success\"");
WriteAttribute("src", Tuple.Create(" src=\"", 4712), Tuple.Create("\"", 4737)
, Tuple.Create(Tuple.Create("", 4718), Tuple.Create<System.Object, System.Int32>(Href("~/Content/check.mp3")
, 4718), false)
);
WriteLiteral(" preload=\"auto\"></audio>\r\n\r\n");
            
            #line 192 "..\..\Views\Regist\scanner.cshtml"
  
    DefineSection("Scripts", () => {

WriteLiteral(@"
    <script src=""https://unpkg.com/html5-qrcode"" type=""text/javascript""></script>

    <script type=""text/javascript"">
        $(document).ready(function () {
            var isProcessing = false;
            var lastScannedCode = """";
            var html5QrCode;

            // Cấu hình âm thanh
            var audio = document.getElementById(""audio-success"");

            function escapeHtml(value) {
                return $('<div>').text(value == null ? '' : String(value)).html();
            }

            // --- HÀM XỬ LÝ KHI QUÉT THÀNH CÔNG ---
            function onScanSuccess(decodedText, decodedResult) {
                // Chặn spam request (Debounce)
                if (isProcessing || decodedText === lastScannedCode) return;

                isProcessing = true;
                lastScannedCode = decodedText;

                // Tách ID từ URL nếu cần (VD: link/SignIn/USER123 -> USER123)
                var userId = decodedText.includes('/') ? decodedText.split('/').pop() : decodedText;

                // UI: Đang xử lý
                $('#result-message')
                    .removeClass('alert-success alert-danger').addClass('alert-info')
                    .html('<i class=""fas fa-spinner fa-spin""></i> Đang kiểm tra mã...')
                    .fadeIn();

                // Hiệu ứng viền vàng báo đang load
                $('.scan-target').css('border-color', '#17a2b8');

                // Gọi AJAX
                $.ajax({
                    url: '");
Write(Url.Action("ProcessCheckIn", "Regist"));
WriteLiteral(@"',
                    type: 'POST',
                    data: { userId: userId, classId: '");
Write(Model.ClassId);
WriteLiteral(@"' },
                    success: function (response) {
                        if (response.status) {
                            // === THÀNH CÔNG ===
                            $('#result-message')
                                .removeClass('alert-info alert-danger').addClass('alert-success')
                                .html('<h5 class=""mb-1""><i class=""fas fa-check-circle""></i> <strong>' + escapeHtml(response.fullname) + '</strong></h5>' + escapeHtml(response.message));

                            // Chơi âm thanh
                            if (audio) { audio.currentTime = 0; audio.play().catch(e=>{}); }

                            // Viền xanh
                            $('.scan-target').css('border-color', '#28a745');

                            // Tăng số đếm
                            var currentCount = parseInt($('#checkin-count').text());
                            $('#checkin-count').text(currentCount + 1).fadeOut(100).fadeIn(100);

                        } else {
                            // === LỖI ===
                            $('#result-message')
                                .removeClass('alert-info alert-success').addClass('alert-danger')
                                .html('<i class=""fas fa-exclamation-triangle""></i> ' + escapeHtml(response.message));

                            // Viền đỏ
                            $('.scan-target').css('border-color', '#dc3545');
                        }
                    },
                    error: function () {
                        $('#result-message')
                            .removeClass('alert-info alert-success').addClass('alert-danger')
                            .text('Lỗi kết nối máy chủ!');
                    },
                    complete: function () {
                        // Reset sau 2.5 giây
                        setTimeout(function () {
                            isProcessing = false;
                            lastScannedCode = """"; // Cho phép quét lại
                            $('#result-message').fadeOut();
                            $('.scan-target').css('border-color', '#FFC425'); // Trả lại màu vàng
                        }, 2500);
                    }
                });
            }

            // --- KHỞI ĐỘNG CAMERA (Dùng Core API để bỏ 2 khung) ---
            html5QrCode = new Html5Qrcode(""reader"");
            const config = {
                fps: 10,
                qrbox: { width: 250, height: 250 },
                aspectRatio: 1.0
            };

            // Ưu tiên camera sau (environment)
            html5QrCode.start({ facingMode: ""environment"" }, config, onScanSuccess)
            .catch(err => {
                $('#reader').html('<div class=""alert alert-danger m-3"">Không thể mở Camera. Vui lòng cấp quyền truy cập hoặc thử trình duyệt khác.</div>');
                console.error(err);
            });
        });
    </script>
");
    });
        
        #line default
        #line hidden
        }
    }
}
#pragma warning restore 1591
