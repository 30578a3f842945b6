/*
 * Groups a tag, a TransCashupItem list and a separate decimal TotalAmount.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Structs
{
    public struct DataModel
	{
		public TransTagStruct tag { get; set; }
		public List<TransCashupItem> Item { get; set; }
		public decimal TotalAmount { get; set; }		
	}
}
