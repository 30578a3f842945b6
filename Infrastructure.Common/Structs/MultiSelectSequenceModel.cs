/*
 * Pairs a product ID with an integer index as a value.
 */
namespace Infrastructure.Common.Structs
{
    public struct MultiSelectSequenceModel
    {
        public int ProductID { get; set; }
        public int Index { get; set; }
    }
}
