using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using Microsoft.Owin.Security;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.AspNet.Identity;
using System.Web.Configuration;
using LorroNix.Models;

namespace LorroNix.Controllers
{
    public class AccountController : BaseController
    {
        private const string XsrfKey = "XsrfId";

        [AllowAnonymous]
        public ActionResult Login(string returnUrl)
        {
            if (User.Identity.IsAuthenticated)
            {
                // Đường dẫn này phải khớp chính xác với HomeController.Menu
                return RedirectToAction("Menu", "Home");
            }

            ViewBag.ReturnUrl = returnUrl;
            return View();
        }

        [AllowAnonymous]
        public ActionResult SignIn(string id)
        {
            try
            {
                if (string.IsNullOrEmpty(id))
                {
                    TempData["ToastMessage"] = "Link đăng nhập không hợp lệ (Thiếu ID).";
                    TempData["ToastType"] = "error";
                    return RedirectToAction("Login", "Account");
                }

                string userId = HttpUtility.UrlDecode(id).Trim();

                // --- 1. Xử lý RIÊNG CHO ANDROID (Cơ chế "Nhảy sang Chrome" cấp 3) ---
                // Đây là cách tốt nhất để thoát khỏi sandbox của app Google (gm) và IG (IAB)
                try
                {
                    string userAgent = Request.UserAgent ?? "";
                    bool isAndroid = userAgent.IndexOf("Android", StringComparison.OrdinalIgnoreCase) >= 0;

                    // Nếu là Android và chưa từng redirect qua Intent
                    if (isAndroid && Request.QueryString["intent_redirected"] == null)
                    {
                        // Lấy URL đầy đủ từ Request hiện tại (bỏ scheme)
                        string fullHost = Request.Url.ToString().Replace("https://", "").Replace("http://", "");
                        // Loại bỏ dấu / ở cuối nếu có để tránh lỗi intent URL
                        if (fullHost.EndsWith("/")) fullHost = fullHost.Substring(0, fullHost.Length - 1);

                        // Đánh dấu đã redirect để Chrome không bị chuyển lặp lại
                        fullHost += (fullHost.Contains("?") ? "&" : "?") + "intent_redirected=1";

                        // Ép Android Intent mở bằng Chrome (nếu có sẵn)
                        string intentUrl = $"intent://{fullHost}#Intent;scheme=https;package=com.android.chrome;end";
                        return Redirect(intentUrl);
                    }
                }
                catch (Exception)
                {
                    // Nếu lỗi redirect, cứ tiếp tục đăng nhập
                }

                // --- 2. Xử lý Đăng nhập ---

                // Tìm user
                var user = ODdata.USERs.SingleOrDefault(u => u.ID.Trim() == userId);

                if (user == null)
                {
                    TempData["ToastMessage"] = "Không tìm thấy thông tin người dùng trong hệ thống.";
                    TempData["ToastType"] = "error";
                    return RedirectToAction("Login", "Account");
                }

                // --- 3. Thiết lập Cookie ---
                var ctx = Request.GetOwinContext();
                ctx.Authentication.SignOut("ApplicationCookie");

                var claims = new List<Claim>
                {
                    new Claim(ClaimTypes.NameIdentifier, user.ID.Trim()),
                    new Claim(ClaimTypes.Email, user.EMAIL?.Trim() ?? ""),
                    new Claim(ClaimTypes.Name, user.FULLNAME?.Trim() ?? ""),
                    new Claim(ClaimTypes.Role, user.STUDENT?.Trim() ?? "")
                };

                var identity = new ClaimsIdentity(claims, "ApplicationCookie");

                var authProperties = new Microsoft.Owin.Security.AuthenticationProperties
                {
                    IsPersistent = true,
                    ExpiresUtc = DateTime.UtcNow.AddDays(7),
                    AllowRefresh = true
                };

                ctx.Authentication.SignIn(authProperties, identity);

                // Session dự phòng
                Session["UserId"] = user.ID.Trim();
                Session["UserEmail"] = user.EMAIL?.Trim();
                Session["UserFullName"] = user.FULLNAME?.Trim();
                Session["roles"] = user.STUDENT?.Trim();

                // --- 4. Điều hướng cuối cùng ---
                // Kiểm tra xem user đã có đủ thông tin chưa (Full name, Phone)
                // Nếu chưa, bắt buộc chuyển sang trang Update Profile
                bool isInfoComplete = !string.IsNullOrWhiteSpace(user.FULLNAME)
                                      && !string.IsNullOrWhiteSpace(user.PHONE);

                if (!isInfoComplete)
                {
                    // Chuyển hướng tới trang cập nhật thông tin
                    return RedirectToAction("UpdateProfile", "User", new { returnUrl = Url.Action("Index", "Home") });
                }

                // Nếu đủ thông tin rồi thì chuyển vào trang chủ
                return RedirectToAction("Index", "Home");
            }
            catch (Exception)
            {
                TempData["ToastMessage"] = "Có lỗi xảy ra khi xử lý đăng nhập.";
                return RedirectToAction("Login", "Account");
            }
        }

        //
        // POST: /Account/LogOff
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult LogOff()
        {
            // Đăng xuất khỏi Owin Context
            var ctx = Request.GetOwinContext();
            ctx.Authentication.SignOut("ApplicationCookie");
            
            // Xóa hoàn toàn session
            Session.Clear();
            Session.Abandon();
            
            // Redirect về trang chính sau khi đăng xuất
            return RedirectToAction("Login", "Account");
        }

        // --- GOOGLE LOGIN INTEGRATION ---

        //
        // POST: /Account/ExternalLogin
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult ExternalLogin(string provider, string returnUrl)
        {
            // Request a redirect to the external login provider
            var redirectUri = Url.Action("ExternalLoginCallback", "Account", new { returnUrl = returnUrl ?? Url.Action("Menu", "Home") });
            var properties = new AuthenticationProperties { RedirectUri = redirectUri };
            AuthenticationManager.Challenge(properties, provider);
            return new HttpUnauthorizedResult();
        }

        //
        // GET: /Account/ExternalLoginCallback
        // Đây là phương thức xử lý khi Google trả về kết quả
        [AllowAnonymous]
        public async Task<ActionResult> ExternalLoginCallback(string returnUrl)
        {
            var loginInfo = await AuthenticationManager.GetExternalLoginInfoAsync();

            // Kiểm tra xem có lấy được thông tin email từ Google không
            if (loginInfo == null || string.IsNullOrWhiteSpace(loginInfo.Email))
            {
                TempData["ToastMessage"] = "Đăng nhập thất bại. Không thể lấy thông tin Email từ nhà cung cấp.";
                TempData["ToastType"] = "error";
                return RedirectToAction("Login");
            }

            // Chuẩn hóa Email từ Google (trim để so sánh chính xác)
            string userEmail = loginInfo.Email.Trim();

            // 1. KIỂM TRA EMAIL (Theo yêu cầu: Đã có trong DB)
            // Tìm kiếm email sau khi bỏ khoảng trắng
            var user = ODdata.USERs.SingleOrDefault(u => 
                u.EMAIL != null && u.EMAIL.Trim() == userEmail);

            bool isNewUser = false; // Cờ đánh dấu user mới (để chuyển hướng sang trang cập nhật)

            if (user != null)
            {
                isNewUser = false;
                // Email đã tồn tại -> Cập nhật liên kết Google ID và Avatar mới nhất
                bool hasChanges = false;
                
                if (user.GoogleId != loginInfo.Login.ProviderKey)
                {
                    user.GoogleId = loginInfo.Login.ProviderKey;
                    hasChanges = true;
                }

                string pictureUrl = loginInfo.ExternalIdentity.FindFirstValue("picture");
                if (user.PictureUrl != pictureUrl)
                {
                    user.PictureUrl = pictureUrl;
                    hasChanges = true;
                }

                // Nếu user chưa có tên (dữ liệu cũ), thì lấy tên từ Google update vào DB
                if (string.IsNullOrWhiteSpace(user.FULLNAME) && !string.IsNullOrWhiteSpace(loginInfo.ExternalIdentity.Name))
                {
                    user.FULLNAME = loginInfo.ExternalIdentity.Name.Trim();
                    hasChanges = true;
                }

                if (hasChanges)
                {
                    try { ODdata.SubmitChanges(); }
                    catch (Exception) { /* Bỏ qua lỗi update phụ nếu có */ }
                }
            }
            else
            {
                // --- 2. TẠO USER MỚI (Nếu Email chưa tồn tại trong DB) ---
                isNewUser = true;

                user = new USER
                {
                    ID = Guid.NewGuid().ToString(),
                    GoogleId = loginInfo.Login.ProviderKey,
                    EMAIL = userEmail,
                    FULLNAME = loginInfo.ExternalIdentity.Name?.Trim(), // Tự động điền tên Google
                    PictureUrl = loginInfo.ExternalIdentity.FindFirstValue("picture"),
                };

                ODdata.USERs.InsertOnSubmit(user);

                try
                {
                    ODdata.SubmitChanges();
                }
                catch (Exception)
                {
                    TempData["ToastMessage"] = "Lỗi khi tạo tài khoản mới.";
                    TempData["ToastType"] = "error";
                    return RedirectToAction("Login");
                }
            }
            AuthenticationManager.SignOut(DefaultAuthenticationTypes.ExternalCookie);
            
            // Tạo Identity hệ thống đại diện cho User này
            // Clone claims từ external identity và thêm claims từ DB
            var claims = loginInfo.ExternalIdentity.Claims.ToList();
            
            // Xóa nameidentifier và tên của Google, thay bằng ID và tên của hệ thống
            claims.RemoveAll(c => c.Type == ClaimTypes.NameIdentifier || c.Type == ClaimTypes.Name);
            claims.Add(new System.Security.Claims.Claim(ClaimTypes.NameIdentifier, user.ID.Trim()));
            claims.Add(new System.Security.Claims.Claim(ClaimTypes.Email, user.EMAIL?.Trim() ?? ""));
            claims.Add(new System.Security.Claims.Claim(ClaimTypes.Name, user.FULLNAME?.Trim() ?? ""));
            claims.Add(new System.Security.Claims.Claim(ClaimTypes.Role, user.STUDENT?.Trim() ?? ""));
            
            var identity = new System.Security.Claims.ClaimsIdentity(claims, "ApplicationCookie");
            AuthenticationManager.SignIn(new AuthenticationProperties { IsPersistent = false }, identity);

            Session["UserId"] = user.ID.Trim();
            Session["UserEmail"] = user.EMAIL?.Trim();
            Session["UserFullName"] = user.FULLNAME?.Trim();
            Session["UserPicture"] = user.PictureUrl;
            Session["roles"] = user.STUDENT?.Trim();

            // --- 3. XỬ LÝ CẬP NHẬT THÔNG TIN CÒN THIẾU CHO USER CŨ ---
            // Nếu Email đã có trong DB nhưng thiếu thông tin (Họ tên, SĐT) 
            // -> Bắt buộc chuyển sang trang UpdateProfile

            // Nếu user mới HOẶC user cũ nhưng chưa có họ tên/SĐT
            if (isNewUser || string.IsNullOrWhiteSpace(user.FULLNAME) || string.IsNullOrWhiteSpace(user.PHONE))
            {
                // Chuyển hướng đến trang cập nhật thông tin, kèm theo returnUrl để sau khi lưu xong thì quay về
                return RedirectToAction("UpdateProfile", "User", new { returnUrl = returnUrl ?? Url.Action("Menu", "Home") });
            }

            // Nếu user đã đủ thông tin, chuyển về returnUrl (hoặc trang Menu)
            return RedirectToLocal(returnUrl ?? Url.Action("Menu", "Home"));
        }

        #region Helpers

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ODdata?.Dispose();
            }

            base.Dispose(disposing);
        }

        private ActionResult RedirectToLocal(string returnUrl)
        {
            // Use only local relative paths to avoid open redirect risk
            if (!string.IsNullOrEmpty(returnUrl) && Url.IsLocalUrl(returnUrl))
            {
                return Redirect(returnUrl);
            }

            return RedirectToAction("Menu", "Home");
        }
        internal class ChallengeResult : HttpUnauthorizedResult
        {
            public ChallengeResult(string provider, string redirectUri)
                : this(provider, redirectUri, null)
            {
            }

            public ChallengeResult(string provider, string redirectUri, string userId)
            {
                LoginProvider = provider;
                RedirectUri = redirectUri;
                UserId = userId;
            }

            public string LoginProvider { get; set; }
            public string RedirectUri { get; set; }
            public string UserId { get; set; }

            public override void ExecuteResult(ControllerContext context)
            {
                // Khi đăng nhập xong, lấy RedirectUri để chuyển hướng
                var properties = new AuthenticationProperties { RedirectUri = RedirectUri };
                if (UserId != null)
                {
                    properties.Dictionary[XsrfKey] = UserId;
                }
                // Sử dụng try-catch để bắt lỗi nếu HttpContext.GetOwinContext() gặp vấn đề
                try
                {
                    context.HttpContext.GetOwinContext().Authentication.Challenge(properties, LoginProvider);
                }
                catch (Exception)
                {
                    // Fallback to default behavior
                    base.ExecuteResult(context);
                }
            }
        }
        #endregion
    }
}
