/*
 * Pairs an integer tag and a user ID with cash-up text and a user name.
 */
namespace Infrastructure.Common.Structs
{
    public struct HistoryCashupModel
    {
        public int Tag { get; set; }
        public int UserID { get; set; }
        public string CashupText { get; set; }
        public string UserName { get; set; }
    }
}
