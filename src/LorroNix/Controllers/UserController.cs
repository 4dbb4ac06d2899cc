/*
 * Manages attendee records in the USERs table and emails each attendee a check-in ticket. Create
 * and InsertUser add a record under a new eight-character random ID; InsertUser only queues the
 * insert, so its caller must call SubmitChanges on the same context. Admin actions list, edit and
 * delete users, and a delete also queues the user's CHECKINs and REGISTs rows. Mail goes out in
 * two steps: a caller fetches a batch of unsent users from GetBatchUsersToSend, then calls
 * SendMailSingle once per user with a running counter that picks the sender account.
 * SendMailSingle records success or the error message back on the user row.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Net.Mail;
using System.Net;
using LorroNix.Filters;
using LorroNix.Models;
using Microsoft.AspNet.Identity;

namespace LorroNix.Controllers
{
    public class UserController : Controller
    {
        /// <summary>
        /// A new data context is built with each controller instance; if the
        /// OpendayConnectionString entry is absent, the indexer yields null and this initializer
        /// throws.
        /// </summary>
        private readonly ODdataDataContext ODdata = new ODdataDataContext(System.Configuration.ConfigurationManager.ConnectionStrings["OpendayConnectionString"].ConnectionString);

        // 2 Tài khoản Email hoạt động song song (Khớp số tài khoản với mã cấu hình)
        private readonly string[] MailAccounts = { "event@openday.example", "event2@openday.example" };
        /// <summary>
        /// Indexed in parallel with MailAccounts, so both arrays must keep the same length and
        /// order; the rotation uses MailAccounts.Length, so a shorter password array would throw on
        /// lookup.
        /// </summary>
        private readonly string[] MailPasswords = { "<MAIL_APP_PASSWORD_1>", "<MAIL_APP_PASSWORD_2>" };

        [AuthorizeAdmin]
        public ActionResult Index()
        {
            // On top of the AuthorizeAdmin filter, the list also needs a session UserId and
            // otherwise redirects to Account/SignIn.
            if (Session["UserId"] == null)
            {
                return RedirectToAction("SignIn", "Account");
            }

            // Sắp xếp ưu tiên: Nếu IsEmailSent == true thì xếp chung với dữ liệu cũ. Hàng mới đẩy lên trên.
            var users = ODdata.USERs.OrderBy(o => o.IsEmailSent).ThenByDescending(o => o.NO).ToList();
            // The list was ordered with IsEmailSent false ahead of true, and by descending NO
            // inside each group, so pending and newest rows appear first.
            return View(users);
        }

        public ActionResult Create()
        {
            return View(new USER_MODEL());
        }

        private static string GenerateSecureId()
        {
            // Format "N" gives 32 hex digits with no dashes, and only the first 8 are kept and
            // uppercased, e.g. "3F2A9C01". That leaves about 4.3 billion possible codes, so
            // collisions can happen, and InsertUser checks for them.
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        // Thêm người dùng từ form với ID mới (form đăng ký ở Home dùng chung)
        internal static USER InsertUser(ODdataDataContext ODdata, USER_MODEL model)
        {
            string newId;
            // Draws IDs until one is not already in USERs. The Any check queries the database, so
            // rows queued but not yet submitted in this context are not part of the check.
            do
            {
                newId = GenerateSecureId();  // Gọi hàm tạo ID mới
            } while (ODdata.USERs.Any(u => u.ID == newId));

            USER user = new USER();
            user.ID = newId;
            user.FULLNAME = model.FULLNAME;
            user.EMAIL = model.EMAIL;
            user.PHONE = model.PHONE;
            user.STUDENT = model.STUDENT;
            user.SCHOOL = model.SCHOOL;
            user.CLASS = model.CLASS;
            user.CITY = model.CITY;
            // Marks the user as not yet mailed so GetBatchUsersToSend will select them.
            user.IsEmailSent = false;
            // Only queued here; nothing is written until the caller runs SubmitChanges.
            ODdata.USERs.InsertOnSubmit(user);
            return user;
        }

        //Gui anh xa dac biet tu form
        [HttpPost]
        public ActionResult Create(USER_MODEL model)
        {
            if (!ModelState.IsValid)
            {
                return View(model);
            }

            try
            {
                USER user = InsertUser(ODdata, model);
                // An exception from the ID lookup or from this write ends up in the catch, and its
                // message is shown on the form.
                ODdata.SubmitChanges();
                // Cán bộ đang đăng nhập thêm người dùng thì vẫn giữ phiên của mình
                if (Session["UserId"] == null)
                {
                    // An anonymous visitor is signed in as the new user through these session
                    // keys; a session that already holds a UserId keeps it.
                    Session["UserId"] = user.ID;
                    Session["UserFullName"] = user.FULLNAME;
                }


                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("", "Lỗi: " + ex.Message);
                return View(model);
            }
        }

        [AuthorizeAdmin]
        public ActionResult Edit(string id)
        {
            if (string.IsNullOrEmpty(id))
                return RedirectToAction("Index");

            var user = ODdata.USERs.FirstOrDefault(u => u.ID == id);
            // An unknown ID gives a 404, while an empty ID goes back to the list.
            if (user == null)
                return HttpNotFound();

            return View(user);
        }

        [HttpPost]
        [AuthorizeAdmin]
        public ActionResult Edit(USER model)
        {
            try
            {
                var user = ODdata.USERs.FirstOrDefault(u => u.ID == model.ID);
                // An ID that matches no user is ignored, and the action still redirects to Index
                // as if it had saved.
                if (user != null)
                {
                    // Only these six fields are copied, so CITY and the email-sent fields keep
                    // their stored values.
                    user.FULLNAME = model.FULLNAME;
                    user.EMAIL = model.EMAIL;
                    user.PHONE = model.PHONE;
                    user.SCHOOL = model.SCHOOL;
                    user.CLASS = model.CLASS;
                    user.STUDENT = model.STUDENT;
                    ODdata.SubmitChanges();
                }
                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("", "Lỗi: " + ex.Message);
                return View(model);
            }
        }

        // Bổ sung họ tên, số điện thoại sau khi đăng nhập (link cá nhân hoặc Google)
        [Authorize]
        public ActionResult UpdateProfile(string returnUrl)
        {
            string userId = User.Identity.GetUserId()?.Trim();
            // Both IDs are trimmed before comparing, matching the trimmed identity ID; a signed-in
            // account with no USERs row is sent to Login.
            var user = ODdata.USERs.FirstOrDefault(u => u.ID.Trim() == userId);
            if (user == null) return RedirectToAction("Login", "Account");

            ViewBag.ReturnUrl = returnUrl;
            return View(user);
        }

        [HttpPost]
        [Authorize]
        [ValidateAntiForgeryToken]
        public ActionResult UpdateProfile(string FULLNAME, string PHONE, string returnUrl)
        {
            string userId = User.Identity.GetUserId()?.Trim();
            var user = ODdata.USERs.FirstOrDefault(u => u.ID.Trim() == userId);
            if (user == null) return RedirectToAction("Login", "Account");

            // Both fields are required. On failure the form is rebuilt from the stored user, so
            // the values just typed are not shown again.
            if (string.IsNullOrWhiteSpace(FULLNAME) || string.IsNullOrWhiteSpace(PHONE))
            {
                ModelState.AddModelError("", "Vui lòng nhập đầy đủ họ tên và số điện thoại.");
                ViewBag.ReturnUrl = returnUrl;
                return View(user);
            }

            user.FULLNAME = FULLNAME.Trim();
            user.PHONE = PHONE.Trim();
            ODdata.SubmitChanges();
            // Refreshes the session name so later requests that read UserFullName see the change.
            Session["UserFullName"] = user.FULLNAME;

            // Chỉ quay lại đường dẫn nội bộ
            if (!string.IsNullOrEmpty(returnUrl) && Url.IsLocalUrl(returnUrl))
            {
                // Only local paths are followed; anything else, or no returnUrl, falls back to
                // Home/Menu.
                return Redirect(returnUrl);
            }
            return RedirectToAction("Menu", "Home");
        }

        //XÓA
        [HttpPost]
        [AuthorizeAdmin]
        public JsonResult Delete(string id)
        {
            try
            {
                // Tìm User
                var user = ODdata.USERs.FirstOrDefault(u => u.ID == id);
                if (user == null) return Json(new { success = false, message = "Không tìm thấy người dùng này." });

                // The user's check-in and registration rows are queued for deletion with the user.
                // All three go through the one SubmitChanges call, which LINQ to SQL wraps in a
                // transaction, so either every row is removed or none.
                var userCheckins = ODdata.CHECKINs.Where(c => c.USER_ID == id);
                ODdata.CHECKINs.DeleteAllOnSubmit(userCheckins);

                var userRegists = ODdata.REGISTs.Where(r => r.USER_ID == id);
                ODdata.REGISTs.DeleteAllOnSubmit(userRegists);

                // Xóa User
                ODdata.USERs.DeleteOnSubmit(user);

                ODdata.SubmitChanges();

                return Json(new { success = true, message = "Đã xóa người dùng và dữ liệu liên quan thành công." });
            }
            catch (Exception ex)
            {
                // Failures come back as JSON with success false and the exception text rather than
                // as an error page.
                return Json(new { success = false, message = "Lỗi khi xóa: " + ex.Message });
            }
        }

        //Gui mail email trong grid
        // 1. API trả về danh sách Users cần gửi
        [HttpPost]
        [AuthorizeAdmin]
        public JsonResult GetBatchUsersToSend(int batchSize = 200)
        {
            // Unsent means IsEmailSent is null or false, and failed sends are reset to false, so
            // they come back in later batches. Take has no ordering, so which pending rows come
            // first depends on the database. batchSize defaults to 200.
            var users = ODdata.USERs
                .Where(u => u.IsEmailSent == null || u.IsEmailSent == false)
                .Take(batchSize)
                .Select(u => new { ID = u.ID, FULLNAME = u.FULLNAME, EMAIL = u.EMAIL })
                .ToList();

            return Json(new { success = true, data = users });
        }

        // 2. API gửi mail cho từng người
        [HttpPost]
        [AuthorizeAdmin]
        public JsonResult SendMailSingle(string id, int indexCounter)
        {
            var user = ODdata.USERs.FirstOrDefault(u => u.ID == id);
            if (user == null) return Json(new { success = false, message = "Không tìm thấy User" });

            try
            {
                // xoay vong 2 account
                int accIndex = indexCounter % MailAccounts.Length;
                // The counter modulo the account count picks the sender: counter 0 uses the first
                // account, 1 the second, 2 the first again. A negative counter gives a negative
                // remainder, and the array access throws into the catch below.
                string senderEmail = MailAccounts[accIndex];
                string senderAppPass = MailPasswords[accIndex];

                // Tạo đường link đăng nhập và API tạo ảnh QR siêu tốc độ
                string checkinUrl = "https://openday.example/Account/SignIn/" + user.ID.Trim();
                // The sign-in link is appended as the data parameter of a public QR image service,
                // so the scanned code opens that link with the user's trimmed ID.
                string qrImageUrl = "https://api.qrserver.com/v1/create-qr-code/?size=200x200&data=" + checkinUrl;
                // The same trimmed ID appears in the subject, the ticket box and the link, so
                // staff can match any of them to the USERs row.
                string subject = "[VÉ MỜI] Torvilix Open Day - Check-in Code: " + user.ID.Trim();

                // THIẾT KẾ EMAIL HTML SIÊU ĐẸP (Inline CSS để không bị lỗi hiển thị trên mọi ứng dụng Mail)
                string body = $@"
                <!DOCTYPE html>
                <html>
                <head>
                    <style>
                        body {{ font-family: 'Helvetica', 'Arial', sans-serif; background-color: #f4f4f4; margin: 0; padding: 0; }}
                        .email-container {{ max-width: 600px; margin: 0 auto; background-color: #ffffff; border-radius: 8px; overflow: hidden; box-shadow: 0 4px 10px rgba(0,0,0,0.1); }}
                        .header {{ background-color: #003366; padding: 20px; text-align: center; color: #ffffff; }}
                        .header h1 {{ margin: 0; font-size: 24px; text-transform: uppercase; letter-spacing: 1px; }}
                        .content {{ padding: 30px 20px; color: #333333; line-height: 1.6; }}
                        .ticket-box {{ border: 2px dashed #003366; background-color: #f9fbfd; padding: 20px; text-align: center; margin: 20px 0; border-radius: 8px; }}
                        .qr-code {{ margin: 15px auto; width: 180px; height: 180px; }}
                        .btn-link {{ display: inline-block; background-color: #d9534f; color: #ffffff; text-decoration: none; padding: 10px 20px; border-radius: 5px; font-weight: bold; margin-top: 10px; }}
                        .footer {{ background-color: #eeeeee; text-align: center; padding: 15px; font-size: 12px; color: #777777; }}
                        .info-row {{ margin-bottom: 5px; }}
                        .info-label {{ font-weight: bold; color: #555; }}
                    </style>
                </head>
                <body>
                    <div class='email-container'>
                        <div class='header'>
                            <h1>TORVILIX OPEN DAY</h1>
                            <p>Vé Tham Dự Sự Kiện</p>
                        </div>

                        <div class='content'>
                            <p>Xin chào <strong>{user.FULLNAME}</strong>,</p>
                            <p>Cảm ơn bạn đã đăng ký tham gia sự kiện Open Day tại Đại học Torvilix Việt Nam. Chúng tôi rất mong chờ được đón tiếp bạn!</p>
                            
                            <div class='ticket-box'>
                                <div style='font-size: 18px; font-weight: bold; color: #003366; margin-bottom: 10px;'>MÃ CHECK-IN CỦA BẠN</div>
                                
                                <img src='{qrImageUrl}' alt='QR Code' class='qr-code' />
                                
                                <div style='font-size: 24px; font-weight: bold; letter-spacing: 2px; margin-top: 10px;'>{user.ID.Trim()}</div>
                                <p style='font-size: 13px; color: #666; margin-top: 5px;'>Vui lòng đưa mã này cho nhân viên tại quầy đón tiếp.</p>
                            </div>

                            <div class='info-row'><span class='info-label'>Trường/Lớp:</span> {user.SCHOOL} - {user.CLASS}</div>
                            <div class='info-row'><span class='info-label'>Email đăng ký:</span> {user.EMAIL}</div>
                            
                            <br/>
                            <p>Nếu bạn không thấy ảnh QR code, hãy nhấn vào đường link bên dưới:</p>
                            <div style='text-align: center;'>
                                <a href='{checkinUrl}' class='btn-link' style='color: #ffffff;'>Mở Vé Điện Tử</a>
                            </div>
                        </div>

                        <div class='footer'>
                            <p>&copy; {DateTime.Now.Year} Torvilix University Vietnam.</p>
                            <p>1 Đường Mẫu, Phường Mẫu, Quận Mẫu, TP. Mẫu</p>
                        </div>
                    </div>
                </body>
                </html>";

                // Khởi tạo Client
                using (SmtpClient client = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["MailHost"], int.Parse(System.Configuration.ConfigurationManager.AppSettings["MailPort"])))
                {
                    // The host and port come from the MailHost and MailPort app settings. A
                    // missing or non-numeric port makes int.Parse throw inside the try, and that
                    // is recorded as a send error on the user.
                    client.EnableSsl = true;
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    // Logs in with the account chosen by the rotation, and the same address is
                    // used as From below.
                    client.Credentials = new NetworkCredential(senderEmail, senderAppPass); // Xài biến chuẩn

                    using (MailMessage mail = new MailMessage())
                    {
                        mail.From = new MailAddress(senderEmail, "Torvilix Open Day"); // Xài biến chuẩn
                        // The address is trimmed, and a null EMAIL throws here, which is stored as
                        // the user's error.
                        mail.To.Add(new MailAddress(user.EMAIL.Trim()));
                        mail.Subject = subject;
                        mail.Body = body;
                        mail.IsBodyHtml = true;

                        // Send blocks until the server accepts the message; any failure skips the
                        // success update below.
                        client.Send(mail);
                    }
                }

                // CẬP NHẬT ĐÃ GỬI THÀNH CÔNG
                user.IsEmailSent = true;
                user.EmailSentDate = DateTime.Now;
                // EmailError is filled on success too, recording which sender account delivered
                // the ticket.
                user.EmailError = "Success via " + senderEmail;
                ODdata.SubmitChanges();

                return Json(new { success = true, message = "Đã gửi vé cho " + user.FULLNAME });
            }
            catch (Exception ex)
            {
                // CẬP NHẬT LƯU LỖI VÀ ĐÁNH DẤU FALSE (0)
                user.IsEmailSent = false;
                // A failure resets IsEmailSent to false and keeps the exception message, so the
                // user is returned by the next batch. An exception from this SubmitChanges is not
                // caught inside the action.
                user.EmailError = ex.Message;
                ODdata.SubmitChanges();

                return Json(new { success = false, message = "Lỗi gửi mail: " + ex.Message });
            }
        }
    }
}
