/*
 * Holds one reservation status, how many reservations have it, and the HTML fore and back colour
 * strings to show it in.
 */
namespace Infrastructure.Common.Structs
{
    public struct AllReservationsStruct
    {
        public int StatusID { get; set; }
        public string StatusName { get; set; }
        public int Count { get; set; }
        public string HtmlForeColor { get; set; }
        public string HtmlBackColor { get; set; }
    }
}
