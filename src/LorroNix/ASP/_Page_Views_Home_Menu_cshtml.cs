/*
 * Renders a one-day class schedule as a CSS grid of half-hour rows starting at 08:00, with columns
 * for time, discussion, demo and workshop. Execute reads the registered class ids from ViewBag and
 * marks the visitor's own classes. It greys out classes whose times overlap those, and merges demo
 * classes (type 1) that share a start and end into one card. It then writes a shared modal form
 * and a Scripts section. That script holds every class as JSON, draws a current-time line, and
 * fills the modal when a card is clicked. The server's row math and the script's timeline both
 * assume the 08:00 origin and 30-minute rows, so they must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using LorroNix.Models;

namespace ASP
{
    /// <summary>
    /// The model is a sequence of CLASS items, and Execute enumerates it several times. Lookups are
    /// by ClassId, which must be numeric to match the List&lt;int&gt; of registered ids.
    /// </summary>
    public class _Page_Views_Home_Menu_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IEnumerable<LorroNix.Models.CLASS>>
    {
        public _Page_Views_Home_Menu_cshtml()
        {
        }

        protected global_asax ApplicationInstance
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if the running application
                // instance is not a global_asax.
                return (global_asax)Context.ApplicationInstance;
            }
        }

        /// <summary>
        /// Emits the page top to bottom in three parts: the grid body, the modal, and finally the
        /// Scripts section. DefineSection only registers the Scripts lambda under that name, and
        /// the lambda runs when the layout renders that section.
        /// </summary>
        public override void Execute()
        {
            ViewBag.Title = "Lịch trình Open Day";
            Layout = "~/Views/Shared/_MobileLayout.cshtml";
            // The `as` cast yields null when the ViewBag entry is missing or is not a List<int>
            // (an int[] for example). It then falls back to an empty list, so no card shows as
            // registered and nothing is marked as a conflict.
            var registeredIds = ViewBag.RegisteredClassIds as List<int> ?? new List<int>();
            // Only the registered classes are kept here, because the overlap checks for both
            // ordinary and demo cards compare against this list alone.
            var registeredClasses = Model.Where(x => registeredIds.Contains(x.ClassId)).ToList();
            // The grid origin is 08:00. Row positions compare each class's time of day against it,
            // so the day's classes are drawn whatever the date they are viewed on.
            var startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);

WriteLiteral("\r\n");

// The grid has a 50px header row plus 19 half-hour rows. That count must match the 19-iteration
// time-slot loop and the upper bound of 20 in both range checks. The bg-conflict class sets
// pointer-events to none, so conflicting cards cannot be clicked even if an onclick is present.
WriteLiteral(@"
<style>
    /* ... (Giữ nguyên phần Style của bạn) ... */
    .schedule-grid {
        display: grid;
        grid-template-columns: 50px repeat(3, 1fr);
        grid-template-rows: 50px repeat(19, minmax(60px, auto));
        gap: 2px;
        background-color: #E6E7E8;
        border: 2px solid #E6E7E8;
    }

    .grid-header {
        background-color: #004494;
        color: white;
        font-weight: bold;
        display: flex;
        align-items: center;
        justify-content: center;
        font-family: 'EB Garamond', serif;
        font-size: 1.1rem;
        text-transform: uppercase;
    }

    .time-slot {
        background-color: #ffffff;
        color: #6D6E71;
        font-size: 0.8rem;
        font-weight: 600;
        display: flex;
        align-items: center;
        justify-content: center;
        border-right: 1px solid #E6E7E8;
    }

    .event-card {
        margin: 2px;
        padding: 4px;
        border-radius: 6px;
        font-size: 0.85rem;
        display: flex;
        flex-direction: column;
        justify-content: center;
        align-items: center;
        text-align: center;
        cursor: pointer;
        transition: transform 0.1s, box-shadow 0.1s;
        box-shadow: 0 1px 3px rgba(0,0,0,0.1);
        overflow: hidden;
    }

        .event-card:hover {
            transform: scale(1.02);
            box-shadow: 0 4px 6px rgba(0,0,0,0.15);
            z-index: 10;
        }

    .bg-seminar {
        background-color: #CEECF5;
        color: #004494;
        border-left: 4px solid #004494;
    }

    .bg-workshop {
        background-color: #ffffff;
        color: #6D6E71;
        border-left: 4px solid #FFC425;
    }

    .bg-demo-generic {
        background-color: #FFC425;
        color: #004494;
        border-left: 4px solid #ffffff;
    }

    .bg-registered {
        background-color: #004494 !important;
        color: white !important;
        border-left: 4px solid #FFC425 !important;
        z-index: 15;
    }

    .bg-conflict {
        background-color: #E5E7EB !important;
        color: #9CA3AF !important;
        border-left: 4px solid #9CA3AF !important;
        cursor: not-allowed !important;
        pointer-events: none;
        opacity: 0.7;
    }

    .modal-overlay {
        background-color: rgba(0, 0, 0, 0.6);
        backdrop-filter: blur(2px);
    }
</style>

<div");

WriteLiteral(" class=\"px-2 py-4 max-w-4xl mx-auto\"");

WriteLiteral(">\r\n    <h2");

WriteLiteral(" class=\"text-3xl font-bold text-primary font-garamond mb-6 text-center\"");

WriteLiteral(">Lịch trình Sự kiện</h2>\r\n\r\n    <div");

// The container is position relative, which makes it the offsetParent of the time slots. The
// absolutely placed time line therefore uses the same coordinates that updateTimeLine reads from
// offsetTop.
WriteLiteral(" class=\"schedule-grid rounded-lg overflow-hidden shadow-lg relative\"");

WriteLiteral(" id=\"scheduleContainer\"");

WriteLiteral(">\r\n        <div");

// The line starts hidden and is shown only while the visitor's clock is between 08:00 and 17:30.
WriteLiteral(" id=\"currentTimeLine\"");

WriteLiteral(" class=\"absolute w-full z-20 pointer-events-none hidden\"");

WriteLiteral(" style=\"border-top: 2px solid #FFC425; left: 0;\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"absolute -top-3 left-0 bg-secondary text-primary text-[10px] font-bold px-1 " +
"rounded shadow-sm\"");

WriteLiteral("><span");

WriteLiteral(" id=\"currentTimeLabel\"");

WriteLiteral("></span></div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"grid-header\"");

WriteLiteral(" style=\"grid-row: 1; grid-column: 1;\"");

WriteLiteral(">TIME</div>\r\n        <div");

WriteLiteral(" class=\"grid-header\"");

WriteLiteral(" style=\"grid-row: 1; grid-column: 2;\"");

WriteLiteral(">DISCUSS</div>\r\n        <div");

WriteLiteral(" class=\"grid-header\"");

WriteLiteral(" style=\"grid-row: 1; grid-column: 3;\"");

WriteLiteral(">DEMO</div>\r\n        <div");

WriteLiteral(" class=\"grid-header\"");

WriteLiteral(" style=\"grid-row: 1; grid-column: 4;\"");

WriteLiteral(">WORKSHOP</div>\r\n\r\n");

         // Writes the left-hand labels. Slot i starts at 08:00 plus i × 30 minutes, so i = 0 gives
         // 08:00 and i = 18 gives 17:00, the last row.
         for (int i = 0; i < 19; i++)
        {
            var currentSlotTime = startTime.AddMinutes(i * 30);

WriteLiteral("            <div");

WriteLiteral(" class=\"time-slot\"");

// Builds style="grid-row: {i+2}; grid-column: 1;" from literal and dynamic pieces. The boolean in
// each tuple marks whether the piece is literal, and dynamic pieces are HTML-encoded. For i = 3
// this gives grid-row 5, which is labelled 09:30.
WriteAttribute("style", Tuple.Create(" style=\"", 3952), Tuple.Create("\"", 3995)
            , Tuple.Create(Tuple.Create("", 3960), Tuple.Create("grid-row:", 3960), true), Tuple.Create(Tuple.Create(" ", 3969), Tuple.Create<object, int>(i + 2, 3970), false), Tuple.Create(Tuple.Create("", 3978), Tuple.Create(";", 3978), true), Tuple.Create(Tuple.Create(" ", 3979), Tuple.Create("grid-column:", 3980), true), Tuple.Create(Tuple.Create(" ", 3992), Tuple.Create("1;", 3993), true));
            WriteLiteral(">");
            // HH gives 24-hour labels, for example 13:30 rather than 1:30.
            Write(currentSlotTime.ToString("HH:mm"));
            WriteLiteral("</div>\r\n");
        }

WriteLiteral("\r\n");

         // Demo classes (type 1) are skipped here and drawn later as merged cards in the DEMO
         // column.
         foreach (var item in Model.Where(x => x.ClassTypeId != 1))
        {
            // Logic tính toán vị trí
            double offsetMin = (item.StartTime.TimeOfDay - startTime.TimeOfDay).TotalMinutes;
            // Row 1 is the header, so slot i sits at row i + 2. Math.Floor rounds down, so a
            // class starting at 08:45 gives 45/30 = 1.5, which lands on row 3 (08:30). A start
            // before 08:00 gives a row below 2 and is dropped by the range check.
            int gridRow = (int)Math.Floor(offsetMin / 30) + 2;
            // Uses the full DateTime difference, so the duration also stays correct for a class
            // whose stored end falls on another date.
            double durationMin = (item.EndTime - item.StartTime).TotalMinutes;
            // Rounds up, so a 45-minute class spans 2 rows. The span counts from the floored start
            // row: a class from 08:45 to 09:30 starts on row 3 with span 2, so it covers the 08:30
            // and 09:00 rows.
            int rowSpan = (int)Math.Ceiling(durationMin / 30.0);
            // Type 5 goes to the WORKSHOP column (4) with the workshop colours. Every other
            // non-demo type goes to DISCUSS (column 2).
            int gridCol = item.ClassTypeId == 5 ? 4 : 2;
            string bgClass = item.ClassTypeId == 5 ? "bg-workshop" : "bg-seminar";

            bool isMine = registeredIds.Contains(item.ClassId);
            // This is a half-open interval overlap on full date-times. A class from 09:00 to 10:00
            // against a registration from 10:00 to 11:00 gives 09:00 < 11:00 true but 10:00 >
            // 10:00 false, so touching classes do not conflict. The visitor's own classes are
            // excluded first, so a registered class never conflicts with itself.
            bool hasConflict = !isMine && registeredClasses.Any(reg => item.StartTime < reg.EndTime && item.EndTime > reg.StartTime);

            // The order of precedence is registered, then conflict, then the type colour, so a
            // registered card never shows as greyed out.
            string statusClasses = isMine ? "bg-registered" : (hasConflict ? "bg-conflict" : bgClass);

            // Rows 2 to 20 are the 08:00 to 17:00 slots. A class starting outside them is not
            // drawn, although it still appears in allClassData.
            if (gridRow >= 2 && gridRow <= 20)
            {
WriteLiteral("                <div");

// Produces class="event-card {statusClasses}", with the status class HTML-encoded as a dynamic
// piece.
WriteAttribute("class", Tuple.Create(" class=\"", 4951), Tuple.Create("\"", 4981)
                , Tuple.Create(Tuple.Create("", 4959), Tuple.Create("event-card", 4959), true), Tuple.Create(Tuple.Create(" ", 4969), Tuple.Create<object, int>(statusClasses, 4970), false));
// Writes grid-row as "start / span n" and places the card in its type column, for example
// "grid-row: 3 / span 2; grid-column: 2;".
WriteAttribute("style", Tuple.Create("\r\n                     style=\"", 4982), Tuple.Create("\"", 5072)
                , Tuple.Create(Tuple.Create("", 5012), Tuple.Create("grid-row:", 5012), true), Tuple.Create(Tuple.Create(" ", 5021), Tuple.Create<object, int>(gridRow, 5022), false), Tuple.Create(Tuple.Create(" ", 5031), Tuple.Create("/", 5032), true), Tuple.Create(Tuple.Create(" ", 5033), Tuple.Create("span", 5034), true), Tuple.Create(Tuple.Create(" ", 5038), Tuple.Create<object, int>(rowSpan, 5039), false), Tuple.Create(Tuple.Create("", 5047), Tuple.Create(";", 5047), true), Tuple.Create(Tuple.Create(" ", 5048), Tuple.Create("grid-column:", 5049), true), Tuple.Create(Tuple.Create(" ", 5061), Tuple.Create<object, int>(gridCol, 5062), false), Tuple.Create(Tuple.Create("", 5071), Tuple.Create(";", 5071), true));
// The ClassId is written as a bare number. openPopupDetail compares it with === against the
// numeric ClassId in allClassData, so both sides must stay numbers.
WriteAttribute("onclick", Tuple.Create("\r\n                     onclick=\"", 5073), Tuple.Create("\"", 5135)
        , Tuple.Create(Tuple.Create("", 5105), Tuple.Create("openPopupDetail(", 5105), true), Tuple.Create(Tuple.Create("", 5121), Tuple.Create<object, int>(item.ClassId, 5121), false), Tuple.Create(Tuple.Create("", 5134), Tuple.Create(")", 5134), true));
            WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"font-bold uppercase leading-tight\"");

WriteLiteral(">");

            // Write HTML-encodes the class name, so markup in it is shown as text.
            Write(item.ClassName);

            WriteLiteral("</div>\r\n                    <div");

WriteLiteral(" class=\"text-xs mt-1 opacity-80\"");

WriteLiteral(">");

            Write(item.StartTime.ToString("HH:mm"));

            WriteLiteral(" - ");

            Write(item.EndTime.ToString("HH:mm"));

            WriteLiteral("</div>\r\n");
                     // Registered cards get a badge, and conflicting cards get a label. A card
                     // that is neither gets no extra line.
                     if (isMine)
                    { 
            WriteLiteral("<div");

WriteLiteral(" class=\"mt-1 px-2 py-0.5 bg-yellow-400 text-primary font-bold text-[10px] rounded-" +
"full\"");

WriteLiteral(">Đã đăng ký</div> ");
                    }
                    else if (hasConflict)
                    { 
            WriteLiteral(" <div");

WriteLiteral(" class=\"mt-1 text-[10px] italic\"");

WriteLiteral(">Trùng lịch</div>");
                    }

WriteLiteral("                </div>\r\n");
            }
        }

WriteLiteral("\r\n");

         // Demo classes are collected once here and grouped by time below, so the DEMO column
         // shows one card per time window instead of one per subject.
         var demoClasses = Model.Where(x => x.ClassTypeId == 1).ToList();
        // The anonymous-type key compares StartTime and EndTime by value. Classes sharing both
        // exactly, date included, form one group. Times that differ even by a minute produce
        // separate cards.
        var demoGroups = demoClasses.GroupBy(x => new { x.StartTime, x.EndTime });

        foreach (var group in demoGroups)
        {
            // The same row math as for ordinary classes: a group starting at 10:00 gives 120 / 30
            // = 4, so it lands on row 6.
            double offsetMin = (group.Key.StartTime.TimeOfDay - startTime.TimeOfDay).TotalMinutes;
            int gridRow = (int)Math.Floor(offsetMin / 30) + 2;
            int rowSpan = (int)Math.Ceiling((group.Key.EndTime - group.Key.StartTime).TotalMinutes / 30.0);

            if (gridRow >= 2 && gridRow <= 20)
            {
                // If the visitor is registered in any subject of this window, the card shows that
                // first registered subject alone and opens its detail popup instead of the
                // dropdown.
                var registeredClass = group.FirstOrDefault(x => registeredIds.Contains(x.ClassId));
                if (registeredClass != null)
                {
            WriteLiteral("                        <div");

// Registered demo cards are fixed to column 3 and use the registered colours directly, with no
// conflict check.
WriteLiteral(" class=\"event-card bg-registered\"");

WriteAttribute("style", Tuple.Create("\r\n                             style=\"", 6598), Tuple.Create("\"", 6688)
                , Tuple.Create(Tuple.Create("", 6636), Tuple.Create("grid-row:", 6636), true), Tuple.Create(Tuple.Create(" ", 6645), Tuple.Create<object, int>(gridRow, 6646), false), Tuple.Create(Tuple.Create(" ", 6655), Tuple.Create("/", 6656), true), Tuple.Create(Tuple.Create(" ", 6657), Tuple.Create("span", 6658), true), Tuple.Create(Tuple.Create(" ", 6662), Tuple.Create<object, int>(rowSpan, 6663), false), Tuple.Create(Tuple.Create("", 6671), Tuple.Create(";", 6671), true), Tuple.Create(Tuple.Create(" ", 6672), Tuple.Create("grid-column:", 6673), true), Tuple.Create(Tuple.Create(" ", 6685), Tuple.Create("3;", 6686), true));
// Opens the detail popup for the registered subject, not the group, so from here the visitor can
// see or cancel that registration.
WriteAttribute("onclick", Tuple.Create("\r\n                             onclick=\"", 6689), Tuple.Create("\"", 6771)
                , Tuple.Create(Tuple.Create("", 6729), Tuple.Create("openPopupDetail(", 6729), true), Tuple.Create(Tuple.Create("", 6745), Tuple.Create<object, int>(registeredClass.ClassId, 6745), false), Tuple.Create(Tuple.Create("", 6770), Tuple.Create(")", 6770), true));
            WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"font-bold uppercase\"");

WriteLiteral(">");

            Write(registeredClass.ClassName);

            WriteLiteral("</div>\r\n                            <div");

WriteLiteral(" class=\"text-xs mt-1 opacity-80\"");

WriteLiteral(">");

            Write(registeredClass.StartTime.ToString("HH:mm"));

            WriteLiteral(" - ");

            Write(registeredClass.EndTime.ToString("HH:mm"));

            WriteLiteral(@"</div>
                            <div class=""mt-1 px-2 py-0.5 bg-yellow-400 text-primary font-bold text-[10px] rounded-full"">Đã đăng ký</div>
                        </div>
");
                }
                else
                {
                    // Registered groups were handled in the branch above, so this check can only
                    // find overlaps with other registered classes.
                    bool isDemoConflict = registeredClasses.Any(reg => group.Key.StartTime < reg.EndTime && group.Key.EndTime > reg.StartTime);
                    // The group's classes are serialized into a data attribute so openPopupDemo
                    // can fill the subject dropdown without another request. Single quotes become
                    // &#39; because the attribute value is written inside single quotes, and a raw
                    // quote in a class name would end it early.
                    var jsonData = JsonConvert.SerializeObject(group.Select(x => new {
                        ClassId = x.ClassId,
                        ClassName = x.ClassName,
                        RoomNumber = x.RoomNumber,
                        Capacity = x.Capacity,
                        IsRegistered = false
                    })).Replace("'", "&#39;");

                    // A conflicting window gets an empty onclick as well as the non-clickable
                    // conflict style, so the subject dropdown cannot be opened for it.
                    string colorClass = isDemoConflict ? "bg-conflict" : "bg-demo-generic";
                    // Holds the time window, for example "openPopupDemo(this, '10:00 - 11:00')".
                    // Write HTML-encodes this string inside the double-quoted attribute, and the
                    // browser decodes the entities before the handler runs.
                    string demoOnClick = isDemoConflict ? "" : $"openPopupDemo(this, '{group.Key.StartTime.ToString("HH:mm")} - {group.Key.EndTime.ToString("HH:mm")}')";

            WriteLiteral("                        <div");

WriteLiteral(" class=\"event-card");

WriteLiteral(" ");

                       // Added to the class list after event-card, either bg-conflict or
                       // bg-demo-generic.
                       Write(colorClass);

            WriteLiteral("\"");

WriteAttribute("style", Tuple.Create("\r\n                             style=\"", 8146), Tuple.Create("\"", 8236)
                , Tuple.Create(Tuple.Create("", 8184), Tuple.Create("grid-row:", 8184), true), Tuple.Create(Tuple.Create(" ", 8193), Tuple.Create<object, int>(gridRow, 8194), false), Tuple.Create(Tuple.Create(" ", 8203), Tuple.Create("/", 8204), true), Tuple.Create(Tuple.Create(" ", 8205), Tuple.Create("span", 8206), true), Tuple.Create(Tuple.Create(" ", 8210), Tuple.Create<object, int>(rowSpan, 8211), false), Tuple.Create(Tuple.Create("", 8219), Tuple.Create(";", 8219), true), Tuple.Create(Tuple.Create(" ", 8220), Tuple.Create("grid-column:", 8221), true), Tuple.Create(Tuple.Create(" ", 8233), Tuple.Create("3;", 8234), true));

// The attribute value sits in single quotes, so the JSON's double quotes need no escaping.
// openPopupDemo reads it with jQuery's data('classes'), which parses a value beginning with [ into
// an array.
WriteLiteral("\r\n                             data-classes=\'");

                                      // Html.Raw skips encoding so the JSON keeps its literal
                                      // double quotes. The only change made beforehand is the
                                      // single-quote replacement.
                                      Write(Html.Raw(jsonData));

            WriteLiteral("\'");

WriteLiteral("\r\n                             onclick=\"");

                                 Write(demoOnClick);

            WriteLiteral("\">\r\n                            <div");

WriteLiteral(" class=\"font-bold uppercase\"");

WriteLiteral(">LỚP HỌC THỬ</div>\r\n                            <div");

WriteLiteral(" class=\"text-xs mt-1\"");

WriteLiteral(">");

                                                                    Write(group.Key.StartTime.ToString("HH:mm"));

            WriteLiteral(" - ");

                                                                                                     Write(group.Key.EndTime.ToString("HH:mm"));

            WriteLiteral("</div>\r\n");
                             // A conflicting window shows only a label. An open one shows how many
                             // subjects it holds and a hint to pick one.
                             if (isDemoConflict)
                            { 
            WriteLiteral("<div");

WriteLiteral(" class=\"mt-1 text-[10px] italic\"");

WriteLiteral(">Trùng lịch</div> ");
                            }
                            else
                            { 
            WriteLiteral("                                <div");

WriteLiteral(" class=\"text-xs font-medium mt-1\"");

WriteLiteral(">(");

                                        // The number of subjects sharing this window, which is the
                                        // number of options openPopupDemo will put in the
                                        // dropdown.
                                        Write(group.Count());

            WriteLiteral(" môn)</div>\r\n");

WriteLiteral("                                <div");

WriteLiteral(" class=\"mt-1 text-[10px] bg-white/30 px-2 rounded\"");

WriteLiteral(">Chọn lớp ▼</div>\r\n");
                            }

WriteLiteral("                        </div>\r\n");
                }
            }
        }

// Closes the grid and its wrapper. The modal that follows is shared by both the detail flow and
// the demo flow.
WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div");

// Starts hidden, and showModal and closePopup toggle it. A click on the overlay itself closes it,
// through the handler bound on document ready.
WriteLiteral(" id=\"classPopup\"");

WriteLiteral(" class=\"modal-overlay fixed inset-0 z-50 hidden flex items-center justify-center" +
" p-4\"");

WriteLiteral(">\r\n    <div");

// Starts scaled down and transparent. showModal swaps in the full-size, opaque classes so the
// transition animates.
WriteLiteral(" class=\"bg-white rounded-xl shadow-2xl w-full max-w-md overflow-hidden transform" +
" transition-all scale-95 opacity-0\"");

WriteLiteral(" id=\"popupContent\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"bg-primary p-4 flex justify-between items-center\"");

WriteLiteral(">\r\n            <h3");

WriteLiteral(" id=\"popupTitle\"");

WriteLiteral(" class=\"text-xl font-bold text-white font-garamond\"");

WriteLiteral(">Chi tiết lớp học</h3>\r\n            <button");

WriteLiteral(" onclick=\"closePopup()\"");

WriteLiteral(" class=\"text-white hover:text-secondary\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"x\"");

WriteLiteral(" class=\"w-6 h-6\"");

WriteLiteral("></i></button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"p-6\"");

WriteLiteral(">\r\n            <div");

// Hidden by default. openPopupDemo shows it and openPopupDetail hides it again, so the modal's
// mode follows the last opener.
WriteLiteral(" id=\"demoSelectArea\"");

WriteLiteral(" class=\"hidden mb-4\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"block text-sm font-medium text-darkneutral mb-1\"");

WriteLiteral(">Chọn môn học:</label>\r\n                <select");

WriteLiteral(" id=\"demoSelect\"");

WriteLiteral(" class=\"w-full border-gray-300 rounded-lg shadow-sm focus:border-primary focus:rin" +
"g-primary\"");

// The inline onchange calls onDemoClassChange, which looks up the selected id in allClassData and
// refreshes the details and the button.
WriteLiteral(" onchange=\"onDemoClassChange()\"");

WriteLiteral("></select>\r\n            </div>\r\n            <div");

WriteLiteral(" id=\"classInfoArea\"");

WriteLiteral(" class=\"space-y-3\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" id=\"className\"");

WriteLiteral(" class=\"text-xl font-bold text-primary\"");

WriteLiteral(">Tên lớp học</h4>\r\n                <div");

WriteLiteral(" class=\"flex items-center text-darkneutral\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"clock\"");

WriteLiteral(" class=\"w-5 h-5 mr-2 text-secondary\"");

WriteLiteral("></i><span");

WriteLiteral(" id=\"classTime\"");

WriteLiteral(">00:00 - 00:00</span></div>\r\n                <div");

WriteLiteral(" class=\"flex items-center text-darkneutral\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"map-pin\"");

WriteLiteral(" class=\"w-5 h-5 mr-2 text-secondary\"");

WriteLiteral("></i><span");

WriteLiteral(" id=\"classRoom\"");

WriteLiteral(">Phòng: N/A</span></div>\r\n                <div");

WriteLiteral(" class=\"flex items-center text-darkneutral\"");

WriteLiteral("><i");

WriteLiteral(" data-lucide=\"users\"");

WriteLiteral(" class=\"w-5 h-5 mr-2 text-secondary\"");

WriteLiteral("></i><span");

WriteLiteral(" id=\"classCapacity\"");

WriteLiteral(">Số lượng: 0/0</span></div>\r\n                <div");

WriteLiteral(" class=\"text-sm text-gray-600 mt-2 p-3 bg-gray-50 rounded-lg\"");

WriteLiteral(" id=\"classDesc\"");

WriteLiteral(">Mô tả lớp học...</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"mt-6 flex gap-3\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" onclick=\"closePopup()\"");

WriteLiteral(" class=\"flex-1 px-4 py-2 border border-gray-300 text-gray-700 rounded-lg hov" +
"er:bg-gray-50 font-medium\"");

WriteLiteral(">Đóng</button>\r\n                <form");

// The form has no action until updatePopupUI sets it to the Register or Cancel URL. It posts the
// hidden classId together with the anti-forgery token.
WriteLiteral(" id=\"popupForm\"");

WriteLiteral(" method=\"post\"");

WriteLiteral(" class=\"flex-1\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               // Writes the anti-forgery hidden field so the post carries a request verification
               // token.
               Write(Html.AntiForgeryToken());

WriteLiteral("\r\n                    <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"classId\"");

// updatePopupUI fills this from the class currently shown, so the posted id always follows the
// last detail view or dropdown choice.
WriteLiteral(" id=\"formClassId\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" />\r\n                    <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" id=\"btnAction\"");

WriteLiteral(" class=\"w-full px-4 py-2 rounded-lg font-bold text-white shadow-md transition" +
" transform active:scale-95\"");

WriteLiteral(">Đăng ký</button>\r\n                </form>\r\n            </div>\r\n        </div>\r\n " +
"   </div>\r\n</div>\r\n\r\n");

// The lambda's output is buffered and written wherever the layout renders the Scripts section.
DefineSection("Scripts", () => {

// allClassData and the functions are declared at top level rather than inside document.ready,
// because the inline onclick and onchange attributes can only call global names.
WriteLiteral("\r\n    <script>\r\n    // 1. DỮ LIỆU TOÀN CỤC (Global Scope)\r\n" +
"    // Đặt biến này NGOÀI document.ready để các hàm khác có thể truy cập\r\n" +
"    var allClassData = ");

                  Write(Html.Raw(JsonConvert.SerializeObject(Model.Select(x => new {
                    ClassId = x.ClassId,
                    ClassName = x.ClassName,
                    RoomNumber = x.RoomNumber,
                    Capacity = x.Capacity,
                    Description = x.Description,
                    StartTimeStr = x.StartTime.ToString("HH:mm"),
                    EndTimeStr = x.EndTime.ToString("HH:mm"),
                    StartDateISO = x.StartTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                    EndDateISO = x.EndTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                    Registered = registeredIds.Contains(x.ClassId)
                }), new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml })));

// updateTimeLine measures minutes from 08:00 and shows the line only up to 570 minutes (17:30, the
// end of the last slot). At 10:15 the difference is 135, giving slot 4 with 15 minutes into it, so
// the top is that slot's offsetTop plus half its height. At exactly 17:30 the index is 19, past
// the last slot, so the line stays visible but its top is not updated. openPopupDetail matches ids
// with ===, so the value written into onclick must be a number.
WriteLiteral(";\r\n\r\n" +
"    // 2. CÁC HÀM XỬ LÝ (Global Scope)\r\n" +
"    function updateTimeLine() {\r\n" +
"        var now = new Date();\r\n" +
"         //now = new Date(\"2025-11-20T10:15:00\"); // Test\r\n" +
"        var startHour = 8, startMinute = 0;\r\n" +
"        var diffMinutes = (now.getHours() * 60 + now.getMinutes()) - (startHour * 60 + startMinute);\r\n" +
"\r\n" +
"        if (diffMinutes >= 0 && diffMinutes <= 570) {\r\n" +
"            $('#currentTimeLine').removeClass('hidden');\r\n" +
"            var minutes = now.getMinutes();\r\n" +
"            $('#currentTimeLabel').text(now.getHours() + \":\" + (minutes < 10 ? '0' : '') + minutes);\r\n" +
"\r\n" +
"            var slotIndex = Math.floor(diffMinutes / 30);\r\n" +
"            var minutesInSlot = diffMinutes % 30;\r\n" +
"            var $slots = $('.time-slot');\r\n" +
"            if ($slots.length > slotIndex) {\r\n" +
"                var $currentSlot = $slots.eq(slotIndex);\r\n" +
"                var slotTop = $currentSlot[0].offsetTop;\r\n" +
"                var slotHeight = $currentSlot.outerHeight();\r\n" +
"                $('#currentTimeLine').css('top', (slotTop + (slotHeight * (minutesInSlot / 30))) + 'px');\r\n" +
"            }\r\n" +
"        } else {\r\n" +
"            $('#currentTimeLine').addClass('hidden');\r\n" +
"        }\r\n" +
"    }\r\n" +
"\r\n" +
"    function openPopupDetail(classId) {\r\n" +
"        console.log(\"Opening detail for:\", classId); // Debug\r\n" +
"        var cls = allClassData.find(function(c) { return c.ClassId === classId; });\r\n" +
"        if (!cls) return;\r\n" +
"\r\n" +
"        $('#demoSelectArea').addClass('hidden');\r\n" +
"        $('#popupTitle').text(\"Thông tin chi tiết\");\r\n" +
"        updatePopupUI(cls);\r\n" +
"        showModal();\r\n" +
"    }\r\n" +
"\r\n" +
"    function openPopupDemo(element, timeStr) {\r\n" +
"        console.log(\"Opening demo popup\"); // Debug\r\n" +
"        var classes = $(element).data('classes');\r\n" +
"        if (!classes || classes.length === 0) return;\r\n" +
"\r\n" +
"        $('#demoSelectArea').removeClass('hidden');\r\n" +
"        $('#popupTitle').text(\"Đăng ký Học thử (\" + timeStr + \")\");\r\n" +
"\r\n" +
"        var $select = $('#demoSelect');\r\n" +
"        $select.empty();\r\n" +
"        // Reset event handler để tránh duplicate events khi mở lại\r\n" +
"        $select.off('change').on('change', onDemoClassChange);\r\n" +
"\r\n" +
"        classes.forEach(function(c) {\r\n" +
"            $select.append(new Option(c.ClassName, c.ClassId));\r\n" +
"        });\r\n" +
"\r\n" +
"        onDemoClassChange(); // Load thông tin option đầu tiên\r\n" +
"        showModal();\r\n" +
"    }\r\n" +
"\r\n" +
"    function onDemoClassChange() {\r\n" +
"        var selectedId = parseInt($('#demoSelect').val());\r\n" +
"        var cls = allClassData.find(function(c) { return c.ClassId === selectedId; });\r\n" +
"        if (cls) updatePopupUI(cls);\r\n" +
"    }\r\n" +
"\r\n" +
"    function updatePopupUI(cls) {\r\n" +
"        $('#className').text(cls.ClassName);\r\n" +
"        $('#classTime').text(cls.StartTimeStr + ' - ' + cls.EndTimeStr);\r\n" +
"        $('#classRoom').text(\"Phòng: \" + (cls.RoomNumber || \"TBA\"));\r\n" +
"        $('#classCapacity').text(\"Sức chứa: \" + (cls.Capacity || \"N/A\"));\r\n" +
"        $('#classDesc').text(cls.Description || \"Chưa có mô tả chi tiết.\");\r\n" +
"        $('#formClassId').val(cls.ClassId);\r\n" +
"\r\n" +
"        var $btn = $('#btnAction');\r\n" +
"        var $form = $('#popupForm');\r\n" +
"        var now = new Date();\r\n" +
"        // now = new Date(\"2024-10-26T10:15:00\"); // Test\r\n" +
"        var startTime = new Date(cls.StartDateISO);\r\n" +
"        var endTime = new Date(cls.EndDateISO);\r\n" +
"\r\n" +
"        $btn.prop('disabled', false)\r\n" +
"            .removeClass('cursor-not-allowed opacity-50 bg-gray-400 text-white bg-primary hover:bg-blue-800 bg-secondary text-primary hover:bg-yellow-400');\r\n" +
"        $form.removeAttr('onsubmit');\r\n" +
"\r\n" +
"        if (now >= endTime) {\r\n" +
"            $btn.text(\"Đã kết thúc\").addClass('bg-gray-400 text-white cursor-not-allowed opacity-50').prop('disabled', true);\r\n" +
"            $form.attr('onsubmit', \"return false;\");\r\n" +
"        } else if (now >= startTime && now < endTime) {\r\n" +
"            $btn.text(\"Đăng ký trực tiếp tại lớp học\").addClass('bg-secondary text-primary font-bold cursor-not-allowed').prop('disabled', true);\r\n" +
"            $form.attr('onsubmit', \"return false;\");\r\n" +
"        } else {\r\n" +
"            if (cls.Registered) {\r\n" +
"                $btn.text(\"Hủy đăng ký\").addClass('bg-secondary text-primary hover:bg-yellow-400');\r\n" +
"                $form.attr('action', '");

                        // The modal is reused, so updatePopupUI first clears the button's classes,
                        // the disabled state and the form's onsubmit left by the previous class. A
                        // finished class and one in progress both get a disabled button, plus an
                        // onsubmit that returns false. Only a future class gets a Cancel or
                        // Register action. The URLs are resolved on the server when the page
                        // renders and written into the script as string literals.
                        Write(Url.Action("Cancel", "Registration"));

// Cancelling asks for confirmation, because the form only posts when confirm returns true. The
// register branch sets no onsubmit, since the reset above already removed it.
WriteLiteral("');\r\n" +
"                $form.attr('onsubmit', \"return confirm('Bạn có chắc chắn muốn hủy đăng ký lớp này?');\");\r\n" +
"            } else {\r\n" +
"                $btn.text(\"Đăng ký ngay\").addClass('bg-primary text-white hover:bg-blue-800');\r\n" +
"                $form.attr('action', '");

                                 // Register is chosen for any future class whose Registered flag
                                 // is false.
                                 Write(Url.Action("Register", "Registration"));

// showModal waits 10ms after unhiding so the browser applies the visible state before the
// transition classes change. closePopup waits 200ms so the shrink and fade can play before the
// overlay is hidden. On ready, the icons are created, the time line is drawn once, and then it is
// redrawn every 60 seconds.
WriteLiteral("');\r\n" +
"            }\r\n" +
"        }\r\n" +
"    }\r\n" +
"\r\n" +
"    function showModal() {\r\n" +
"        $('#classPopup').removeClass('hidden');\r\n" +
"        setTimeout(function() { $('#popupContent').removeClass('scale-95 opacity-0').addClass('scale-100 opacity-100'); }, 10);\r\n" +
"    }\r\n" +
"\r\n" +
"    function closePopup() {\r\n" +
"        $('#popupContent').removeClass('scale-100 opacity-100').addClass('scale-95 opacity-0');\r\n" +
"        setTimeout(function() { $('#classPopup').addClass('hidden'); }, 200);\r\n" +
"    }\r\n" +
"\r\n" +
"    // 3. KHỞI TẠO\r\n" +
"    $(document).ready(function() {\r\n" +
"        lucide.createIcons();\r\n" +
"        updateTimeLine();\r\n" +
"        setInterval(updateTimeLine, 60000);\r\n" +
"\r\n" +
"        // Đóng popup khi click overlay\r\n" +
"        $('#classPopup').on('click', function(e) {\r\n" +
"            if (e.target === this) closePopup();\r\n" +
"        });\r\n" +
"    });\r\n" +
"    </script>\r\n");

});

        }
    }
}
