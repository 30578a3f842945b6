/*
 * Two serializable structs for contact and reservation data. SurveyInfo gathers guest names,
 * contact numbers, address, stay dates, rate and status details in one value. ContactsActiveCamp
 * pairs a ContactID with an ActiveCampaignID string. Every member is a value type or a string, so
 * a copy of either struct is independent of its source.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public struct SurveyInfo
    {
        /// <summary>
        /// Pax is Int16, so it holds at most 32767, while Adults and Children are Int32; nothing
        /// here ties Pax to their sum.
        /// </summary>
        public Int16 Pax { get; set; }
        public Int32 Visits { get; set; }
        public Int32 Adults { get; set; }
        public Int32 Children { get; set; }
        public string Email { get; set; }
        public string Title { get; set; }
        public string Mobile { get; set; }
        public string WorkTel { get; set; }
        public string Remarks { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Reference { get; set; }
        public string Nationality { get; set; }
        public string BusinessSource { get; set; }
        public string ReservationType { get; set; }
        public string ContactRequests { get; set; }
        public string ReservationReason { get; set; }
        public Int32 ContactID { get; set; }
        public Int32 ReservationID { get; set; }
        public string IDNo { get; set; }
        public string BookedBy { get; set; }
        public string BookedByContact { get; set; }
        public string Room { get; set; }
        public bool SurveyManualControl { get; set; }
        public decimal RateTotal { get; set; }
        public DateTime Arrival { get; set; }
        public DateTime Departure { get; set; }
        /// <summary>
        /// BirthDate and AnniversaryDate are non-nullable, so an unknown date can only appear as
        /// DateTime.MinValue, the default.
        /// </summary>
        public DateTime BirthDate { get; set; }
        public DateTime AnniversaryDate { get; set; }
        public string RateName { get; set; }
        public string RoomType { get; set; }
        public string HomeAddress { get; set; }
        public string HomeCity { get; set; }
        public string HomeProvince { get; set; }
        public string HomePostalCode { get; set; }
        public string HomeCountry { get; set; }
        public string Language { get; set; }
        public string ContactNum { get; set; }
        public string ReservationStatus { get; set; }
        public Int32 ReservationStatusID { get; set; }

        /// <summary>
        /// SaveActiveCampaignID is a separate flag next to the id string.
        /// </summary>
        public string ActiveCampaignID { get; set; }
        public bool SaveActiveCampaignID { get; set; }
    }

    [Serializable]
    public struct ContactsActiveCamp
    {
        public string ActiveCampaignID { get; set; }
        public Int32 ContactID { get; set; }
    }
}
