/*
 * Pairs a reservation status ID and name with a count, copied by value.
 */
namespace Infrastructure.Common.Structs
{
    public struct ArrivalsDeparturesStruct
    {
        public int StatusID { get; set; }
        public string StatusName { get; set; }
        public int Count { get; set; }
    }
}
