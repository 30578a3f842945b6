/*
 * Collects contact details into one value that can be passed around as a search input: names,
 * phone and fax numbers, ID and passport numbers, a car registration, a comment, a postal address
 * and an email, plus integer IDs for title, nationality, country, contact type, account, the
 * contact and the active user.
 */
using System;

namespace Infrastructure.Common.Structs
{
    public struct ContactSearchFields
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string PassportNo { get; set; }
        public string TelNumberCell { get; set; }
        public string TelNumberWork { get; set; }
        public string FaxNumberWork { get; set; }
        public string IDNo { get; set; }
        public string CarRegistration1 { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// In a default instance the Int32 members read 0 and the strings read null, so a reader
        /// cannot tell an unset ID from an explicit 0.
        /// </summary>
        public Int32 ContactFlag { get; set; }
        public Int32 TitleID { get; set; }
        public Int32 AddressPostalCntryID { get; set; }
        public string AddressPostalProv { get; set; }
        public string AddressPostalCity { get; set; }
        public string AddressPostalAddress { get; set; }
        public string AddressPostalCode { get; set; }
        public string EmailAddress { get; set; }
        public Int32 ContactText1ID { get; set; }
        public Int32 ContactText2ID { get; set; }
        public Int32 NationalityID { get; set; }
        public Int32 CountryID { get; set; }
        public Int32 ContactID { get; set; }
        public Int32 ActiveUserID { get; set; }
        public Int32 ContactTypeID { get; set; }
        public Int32 AccountID { get; set; }
    }
}
