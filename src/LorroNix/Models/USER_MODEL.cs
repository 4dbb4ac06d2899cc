/*
 * Holds what a person enters to sign up or be added, with validation attributes that MVC model
 * validation checks before the form counts as valid. Full name, e-mail, phone, STUDENT, school and
 * city are required, and the e-mail must also have the form of an address. CLASS, DOB and PH_PHONE
 * may be left empty, DOB as null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace LorroNix.Models
{
    // Model của form đăng ký (Home/Register) và form thêm người dùng (User/Create)
    public class USER_MODEL
    {
        [Required(ErrorMessage = "Vui lòng nhập họ tên.")]
        public string FULLNAME { get; set; }

        [Required(ErrorMessage = "Vui lòng nhập email.")]
        [EmailAddress(ErrorMessage = "Email không hợp lệ.")]
        public string EMAIL { get; set; }

        [Required(ErrorMessage = "Vui lòng nhập số điện thoại.")]
        public string PHONE { get; set; }

        [Required(ErrorMessage = "Vui lòng chọn đối tượng.")]
        public string STUDENT { get; set; }

        [Required(ErrorMessage = "Vui lòng nhập tên trường học.")]
        public string SCHOOL { get; set; }

        public string CLASS { get; set; }

        [Required(ErrorMessage = "Vui lòng chọn tỉnh/thành.")]
        public string CITY { get; set; }

        public DateTime? DOB { get; set; }

        public string PH_PHONE { get; set; }
    }
}
