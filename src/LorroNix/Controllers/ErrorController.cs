using System.Web;
using System.Web.Mvc;

namespace LorroNix.Controllers   // 👈 namespace phải trùng với các controller khác
{
    public class ErrorController : Controller
    {
        // Trang lỗi chung
        public ActionResult General() {

            // The status code is left unchanged here, unlike the other two actions.
            return View("General");
        }

        // Trang lỗi 404
        public ActionResult NotFound()
        {
            Response.StatusCode = 404; // bắt buộc để trả mã HTTP đúng
            return View("NotFound");
        }

        // Trang lỗi 500
        public ActionResult InternalError()
        {
            // Sets 500 so clients see a failure rather than a success.
            Response.StatusCode = 500;
            return View("InternalError");
        }
    }
}
