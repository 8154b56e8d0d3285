/*
 * Response DTO for appointment slot queries. It carries the available slots, the look-ahead window
 * in days, the spacing between slots in minutes and the fetch mode, plus a UTC booking timestamp,
 * Arabic and English outside-hours messages, and ServiceStack's ResponseStatus for error details.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

using RalroLix.Backend.Service.ServiceModel.Types;

namespace RalroLix.Backend.Service.ServiceModel
{
    public class AppointmentsSlotsResponse : IHasResponseStatus
    {
        public int ScheduleAheadDaysCount { get; set; }
        public int MinutesBetweenSlots { get; set; }
        public FetchMode SlotFetchMode { get; set; }
        public List<AppointmentSlotDto> Slots { get; set; }

        /// <summary>
        /// Lowercase name, so serialized output uses the key "result" rather than "Result".
        /// </summary>
        public bool result { get; set; }
        public DateTime? AppointmentSchedulerBookingUTCNow { get; set; }

        public string BookingNotAllowedOutSideWorkingHoursErrorMessage_en { get; set; }
        public string BookingNotAllowedOutSideWorkingHoursErrorMessage_ar { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
