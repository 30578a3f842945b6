/*
 * Pairs a date with a reservation count as a small value type.
 */
namespace Infrastructure.Common.Structs
{
    public struct BookingAnalysisCount
    {
        public System.DateTime Date { get; set; }
        public int Reservations { get; set; }
    }
}
