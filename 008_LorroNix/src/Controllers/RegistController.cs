using LorroNix.Filters;
using LorroNix.Models;
using System;
using System.Linq;
using System.Web.Mvc;

namespace LorroNix.Controllers
{
    public class RegistController : BaseController
    {
        public class CLASS_STAT_MODEL
        {
            public int ClassId { get; set; }
            public string ClassName { get; set; }
            public string TimeStr { get; set; }
            public string Room { get; set; }
            public int RegistCount { get; set; }
            public int CheckinCount { get; set; }
        }
    }
}
