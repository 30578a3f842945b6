/*
 * Combines a header text and its colour and bold styling with a tag and a TransCashupItem row; the
 * row is a struct, so it is held as a copy.
 */
namespace Infrastructure.Common.Structs
{
    public struct CashUpHeadingModel
    {
        public string BackColor { get; set; }
        public string ForeColor { get; set; }
        public bool FontBold { get; set; }
        public string Header { get; set; }
        public TransTagStruct Tag { get; set; }
        public TransCashupItem Row { get; set; }
    }
}
