/*
 * Groups lists of slips, dockets and cash drawer entries in one class; each list is null until
 * assigned.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Structs
{
	public class PrintingDataStruct
	{
		public List<SlipDataStruct> SlipData { get; set; }
		public List<DocketConstructorDataStruct> DocketData { get; set; }
		public List<CashdrawerDataStruct> CashDrawerData { get; set; }
	}
}
