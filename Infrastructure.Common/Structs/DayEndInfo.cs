/*
 * Pairs a day-end ID with its date as a small value type.
 */
namespace Infrastructure.Common.Structs
{
    public struct DayEndInfo
    {
        public int DayEndID { get; set; }
        public System.DateTime Date { get; set; }
    }
}
