/*
 * Plain data holders with no behavior: one pairs a guest ledger item with its rows grouped into
 * nested lists, the other bundles reservation, contact, user and key card device settings into one
 * value.
 */
using Infrastructure.Common.Models;
using System.Collections.Generic;

namespace Infrastructure.Common.Structs
{
    public struct GuestLedgerPrintingData
    {
        public GuestLedgerModel itemData;
        /// <summary>
        /// This is null in a default struct, and copying the struct copies only the list reference,
        /// so both copies share the same rows.
        /// </summary>
        public List<List<GuestLedgerRow>> SubItemData;
    }

    public struct KeyCardInfo
    {
        public int ReservationID;
        public bool KeyCardCreated;
        /// <summary>
        /// Dates and times are kept as strings and are not parsed or checked here.
        /// </summary>
        public string ETA;
        public string ETD;
        public string ArrivalDate;
        public string DepartureDate;
        public string ContactFirstName;
        public string ContactLastName;
        public int ContactID;
        public string ProductName;
        public string VenueID;
        public string VenueTimeArrive;
        public string VenueTimeDepart;
        public int UserID;
        public string UserFirstName;
        public string UserLastName;
        public bool AllowDuplicateKeyCards;
        public string KeyCardDeviceID;
        public string KeyCardHostName;
        public int KeyCardPortNumber;
        public int KeyCardProvider;
        public string KeyCardLicenseCode;
        public string KeyCardApplicationName;
        public string KeyCardUserGroup;
        public string KeyCardUserType;
        public bool KeyCardTrackOnly;

    }
}
