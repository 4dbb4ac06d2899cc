using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace LorroNix.Models
{
    public class OrderViewModel
    {
        // Các thuộc tính của Order

        public int OrderID { get; set; }

        public string CustomerID { get; set; }

        public string ContactName { get; set; }

        public Decimal? Freight { get; set; }

        public string ShipAddress { get; set; }

        [Required]
        public DateTime? OrderDate { get; set; }

        public DateTime? ShippedDate { get; set; }
        public string ShipCountry { get; set; }

        public string ShipCity { get; set; }

        public string ShipName { get; set; }
        public int? EmployeeID { get; set; }
    }
}
