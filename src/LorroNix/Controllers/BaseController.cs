using System.Web;
using System.Web.Mvc;
using System.Security.Claims;
using Microsoft.Owin.Security;
using LorroNix.Models;

namespace LorroNix.Controllers
{
    public class BaseController : Controller
    {
        // User utility method
        public ActionResult CheckAdminAccess()
        {
            // 1. Kiểm tra chưa đăng nhập
            if (!User.Identity.IsAuthenticated)
            {
                return RedirectToAction("Login", "Account");
            }

            // 2. Kiểm tra có Role là Admin hay không
            // ClaimTypes.Role thường là "http://schemas.microsoft.com/ws/2008/06/identity/claims/role"
            if (!((ClaimsIdentity)User.Identity).HasClaim(ClaimTypes.Role, "Admin"))
            {
                return RedirectToAction("Index", "Home");
            }

            return null; // Hợp lệ
        }

        // --- LOGIC GOOGLE LOGIN ---

        // AuthenticationManager giúp gọi các chức năng đăng nhập của OWIN
        protected IAuthenticationManager AuthenticationManager
        {
            get
            {
                return HttpContext.GetOwinContext().Authentication;
            }
        }

        protected readonly ODdataDataContext ODdata = new ODdataDataContext(
                    System.Configuration.ConfigurationManager.ConnectionStrings["OpendayConnectionString"].ConnectionString
                );
    }
}
