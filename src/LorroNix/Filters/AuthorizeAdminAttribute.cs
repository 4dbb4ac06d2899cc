using LorroNix.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace LorroNix.Filters
{
    public class AuthorizeAdminAttribute : ActionFilterAttribute
    {
        // MVC dùng chung một thể hiện của bộ lọc cho mọi yêu cầu, nên mỗi lần kiểm tra tạo DataContext riêng
        private ODdataDataContext ODdata => new ODdataDataContext(
                 System.Configuration.ConfigurationManager.ConnectionStrings["OpendayConnectionString"].ConnectionString
            );

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var session = filterContext.HttpContext.Session;
            string userId = session["UserId"]?.ToString();

            if (string.IsNullOrEmpty(userId))
            {
                // Nếu không đăng nhập chuyển về trang chủ
                filterContext.Result = new RedirectToRouteResult(new
                    System.Web.Routing.RouteValueDictionary(new { controller = "Home", action = "RequestPage" }));
                return;
            }

            // Kiểm tra người dùng có tồn tại và có quyền admin không
            var foundUser = ODdata.USERs.FirstOrDefault(u => u.ID.Trim() == userId);

            // Kiểm tra quyền admin (NO = 1: cho đến NO <= 10: phải trợ lí mới vào được)
            if (foundUser == null || foundUser.NO > 10)
            {
                filterContext.Result = new RedirectToRouteResult(new
                         System.Web.Routing.RouteValueDictionary(new { controller = "Home", action = "RequestPage" }));
                return;
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
