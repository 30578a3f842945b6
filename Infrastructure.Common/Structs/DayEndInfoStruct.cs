/*
 * Pairs a SalesReconID with its SalesReconDate as a value type.
 */
namespace Infrastructure.Common.Structs
{
    public struct DayEndInfoStruct
    {
        public int SalesReconID { get; set; }
        public System.DateTime SalesReconDate { get; set; }
    }
}
